/*
 * A shop reskin's profile; its ReskinShopModel supplies the type and values an AccountReskinModel
 * is built from.
 */
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles.Items
{
    public class ReskinShopProfile : EntityProfile
    {
        [SerializeField] private ReskinShopModel reskinShopModel = new ReskinShopModel();

        public ReskinShopModel ReskinShopModel
        {
            get { return reskinShopModel; }
        }
    }
}
