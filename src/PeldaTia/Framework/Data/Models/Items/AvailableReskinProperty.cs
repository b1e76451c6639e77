/*
 * Refers to a reskin shop profile by id, with a flag for whether it is permanent, and resolves the
 * id to that profile on request.
 */
using System;
using PeldaTia.Framework.Data.Profiles;
using PeldaTia.Framework.Data.Profiles.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class AvailableReskinProperty
    {
        [SerializeField] private int profileId = -1;
        [SerializeField] private bool isPermanent = false;

        public AvailableReskinProperty() { }
        
        public int ProfileId
        {
            get { return profileId; }
            set { profileId = value; }
        }
        public bool IsPermanent
        {
            get { return isPermanent; }
            set { isPermanent = value; }
        }

        /// <summary>
        /// Looks the profile up on every call, with no caching. An id of zero or below, or a
        /// profile that is not a ReskinShopProfile, gives null.
        /// </summary>
        public ReskinShopProfile GetReskinShopProfile()
        {
            if (profileId > 0)
            {
                return EntityProfilesDb.GetProfile(profileId) as ReskinShopProfile;
            }

            return null;
        }
    }
}
