/*
 * An item profile that adds a ClothesModel to the ItemModel it inherits from ItemProfileBase.
 */
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles.Items
{
    public class ClothesProfile : ItemProfileBase
    {
        [SerializeField] private ClothesModel clothesModel = new ClothesModel();

        public ClothesModel ClothesModel
        {
            get { return clothesModel; }
        }
    }
}
