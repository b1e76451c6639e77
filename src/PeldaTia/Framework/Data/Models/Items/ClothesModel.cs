/*
 * Plain serializable data for a piece of clothing: weight, armor power and an asset index.
 */
using System;
using PeldaTia.Framework.Data.Properties;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class ClothesModel
    {
        /// <summary>
        /// All three fields start at 1, so a freshly constructed object carries these values until
        /// they are set.
        /// </summary>
        [SerializeField] private float weight = 1f;
        [SerializeField] private float armorPower = 1f;
        [SerializeField] private int indexOldAsset = 1;
    
        public ClothesModel()
        {
            InitModel();
        }

        public float Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public float ArmorPower
        {
            get { return armorPower; }
            set { armorPower = value; }
        }

        public int IndexOldAsset
        {
            get { return indexOldAsset; }
            set { indexOldAsset = value; }
        }

        public void InitModel()
        {

        }
    }
}
