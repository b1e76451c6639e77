/*
 * Base for item profiles such as clothes and weapons: an EntityProfile id plus one ItemModel.
 */
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles.Items
{
    public class ItemProfileBase : EntityProfile
    {
        [SerializeField] private ItemModel itemModel = new ItemModel();

        public ItemModel ItemModel
        {
            get { return itemModel; }
        }
    }
}
