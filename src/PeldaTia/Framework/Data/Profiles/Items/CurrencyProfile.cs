/*
 * A profile asset holding one CurrencyModel, created with the asset; the property returns that
 * instance itself.
 */
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles.Items
{
    public class CurrencyProfile : EntityProfile
    {
        [SerializeField] private CurrencyModel currencyModel = new CurrencyModel();

        public CurrencyModel CurrencyModel
        {
            get { return currencyModel; }
        }
    }
}
