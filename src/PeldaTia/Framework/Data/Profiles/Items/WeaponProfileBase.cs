/*
 * Base for weapon profiles: keeps the ItemModel inherited from ItemProfileBase and adds a
 * WeaponModelBase created with the asset.
 */
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles.Items
{
    public class WeaponProfileBase : ItemProfileBase
    {
        [SerializeField] private WeaponModelBase weaponModel = new WeaponModelBase();

        public WeaponModelBase WeaponModel
        {
            get { return weaponModel; }
        }
    }
}
