using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles
{
    /// <summary>
    /// Base of every profile asset. Profiles are found by their id in EntityProfilesDb.
    /// </summary>
    public class EntityProfile : ScriptableObject
    {
        [SerializeField] private int id;

        public int Id
        {
            get { return id; }
        }
    }
}
