/*
 * Serializable data for a weapon: category, wielding type, weight, length and an asset index. The
 * constructor runs InitModel, so a new weapon starts as a one-handed sword with its numeric fields
 * at 1.
 */
using System;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class WeaponModelBase
    {
        [SerializeField] private WeaponCategories category;
        [SerializeField] private WieldingTypes wieldingType;
        [SerializeField] private float weight = 1f;
        [SerializeField] private float length = 1f;
        [SerializeField] private int indexOldAsset = 1;

        public WeaponModelBase()
        {
            InitModel();
        }

        public WeaponCategories Category
        {
            get { return category; }
            set { category = value; }
        }

        public WieldingTypes WieldingType
        {
            get { return wieldingType; }
            set { wieldingType = value; }
        }

        public float Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public float Length
        {
            get { return length; }
            set { length = value; }
        }

        public int IndexOldAsset
        {
            get { return indexOldAsset; }
            set { indexOldAsset = value; }
        }

        /// <summary>
        /// Resets only category and wielding type. Weight, length and asset index keep their
        /// current values when this is called again.
        /// </summary>
        public void InitModel()
        {
            category = WeaponCategories.Swords;
            wieldingType = WieldingTypes.OneHanded;
        }
    }
}
