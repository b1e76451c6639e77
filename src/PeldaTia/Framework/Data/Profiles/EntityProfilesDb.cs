using System.Linq;
using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles
{
    /// <summary>
    /// Every profile under Resources/Profiles, loaded once on first use. The profiles returned are
    /// the shared assets, not copies.
    /// </summary>
    public static class EntityProfilesDb
    {
        private const string ProfilesFolder = "Profiles";

        private static EntityProfile[] profiles;

        private static EntityProfile[] Profiles
        {
            get
            {
                if (profiles == null)
                {
                    profiles = Resources.LoadAll<EntityProfile>(ProfilesFolder);
                }
                return profiles;
            }
        }

        /// <summary>
        /// Returns null when no profile has this id.
        /// </summary>
        public static EntityProfile GetProfile(int id)
        {
            return Profiles.FirstOrDefault(profile => profile.Id == id);
        }

        public static T[] GetProfiles<T>() where T : EntityProfile
        {
            return Profiles.OfType<T>().ToArray();
        }
    }
}
