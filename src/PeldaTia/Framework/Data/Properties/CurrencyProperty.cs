using System;
using UnityEngine;

namespace PeldaTia.Framework.Data.Properties
{
    /// <summary>
    /// An amount of one currency. The type is saved as the enum's number, as CurrencyModel does.
    /// </summary>
    [Serializable]
    public class CurrencyProperty
    {
        [SerializeField] private int type;
        [SerializeField] private int amount;

        public CurrencyProperty() { }

        public CurrencyProperty(Currency type, int amount)
        {
            Type = type;
            Amount = amount;
        }

        public Currency Type
        {
            get { return (Currency) type; }
            set { type = (int) value; }
        }

        public int Amount
        {
            get { return amount; }
            set { amount = value; }
        }
    }
}
