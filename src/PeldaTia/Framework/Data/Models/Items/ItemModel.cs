/*
 * Holds an item's category set, which InitModel creates when the object is constructed.
 */
using System;
using PeldaTia.Framework.Data.Properties;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class ItemModel
    {
        [SerializeField] private ItemCategoriesProperty itemCategories;

        public ItemModel()
        {
            InitModel();
        }       

        public ItemCategoriesProperty ItemCategories
        {
            get { return itemCategories; }
        }
    
        /// <summary>
        /// Calling this again replaces the categories with a new ItemCategoriesProperty and drops
        /// the previous one. The property has no setter, so this is the way to replace them.
        /// </summary>
        public void InitModel()
        {
            itemCategories = new ItemCategoriesProperty();            
        }
    }
}
