/*
 * Wraps one currency type so it can be serialized.
 */
using System;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    /// <summary>
    /// Валюта
    /// </summary>
    [Serializable]
    public class CurrencyModel
    {
        /// <summary>
        /// The enum is stored as an int and the property casts both ways. Any stored number reads
        /// back as a Currency value, even one that matches no member.
        /// </summary>
        [SerializeField] private int currencyType;

        public CurrencyModel()
        {
            InitModel();
        }
    
        public Currency CurrencyType
        {
            get { return (Currency) currencyType; }
            set { currencyType = (int) value; }
        }        
    
        public void InitModel()
        {

        }
    }
}
