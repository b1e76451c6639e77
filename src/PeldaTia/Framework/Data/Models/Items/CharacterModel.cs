/*
 * Holds a character's level, fraction, base stats and equipped gear. Each gear slot is stored as a
 * serialized profile id plus an unserialized cached profile. The getter looks the profile up on
 * first read, and the setter writes the id and the cache together, mapping null to -1.
 * GetStatAmount maps a stat type to one of the stored stat values.
 */
using System;
using PeldaTia.Framework.Data.Profiles;
using PeldaTia.Framework.Data.Profiles.Items;
using PeldaTia.Framework.Data.Utilities;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class CharacterModel
    {
        [SerializeField] private int level = 1;
        [SerializeField] private int fraction = 1;
        [SerializeField] private float health = 1f;
        [SerializeField] private float strength = 1f;
        [SerializeField] private float endurance = 1f;
        
        /// <summary>
        /// An id of -1 means nothing is equipped. Each id field pairs with the profile cache below
        /// it, which is not serialized and is rebuilt from the id on demand.
        /// </summary>
        [SerializeField] private int oneHandWeaponId = -1;
        private WeaponProfileBase oneHandWeaponProfile;
        [SerializeField] private int shieldId = -1;
        private WeaponProfileBase shieldProfile;
        [SerializeField] private int twoHandWeaponId = -1;
        private WeaponProfileBase twoHandWeaponProfile;
        [SerializeField] private int clothesProfileId = -1;
        private ClothesProfile clothesProfile;
        
        public CharacterModel()
        {
            InitModel();
        }        
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        public int Fraction
        {
            get { return fraction; }
            set { fraction = value; }
        }

        public float Health
        {
            get { return health; }
            set { health = value; }
        }

        public float Strength
        {
            get { return strength; }
            set { strength = value; }
        }

        public float Endurance
        {
            get { return endurance; }
            set { endurance = value; }
        }

        /// <summary>
        /// Setting an id directly does not touch the cached profile, so once a profile has been
        /// read, its getter keeps returning that profile. The profile setters are the path that
        /// keeps id and cache in step.
        /// </summary>
        public int OneHandWeaponId
        {
            get { return oneHandWeaponId; }
            set { oneHandWeaponId = value; }
        }

        public int ShieldId
        {
            get { return shieldId; }
            set { shieldId = value; }
        }

        public int TwoHandWeaponId
        {
            get { return twoHandWeaponId; }
            set { twoHandWeaponId = value; }
        }

        public int ClothesProfileId
        {
            get { return clothesProfileId; }
            set { clothesProfileId = value; }
        }

        public WeaponProfileBase OneHandWeaponProfile
        {
            get
            {
                // Looks up only positive ids. If the lookup yields nothing or a profile of another
                // type, the cast gives null, nothing is cached and the next read tries again.
                if (oneHandWeaponProfile == null && oneHandWeaponId > 0)
                {
                    oneHandWeaponProfile = EntityProfilesDb.GetProfile(oneHandWeaponId) as WeaponProfileBase;
                }
                return oneHandWeaponProfile;
            }
            set
            {
                // A null profile clears the slot by writing -1, which the getter treats as empty.
                if (value != null)
                {
                    oneHandWeaponId = value.Id;
                }
                else
                {
                    oneHandWeaponId = -1;
                }
                oneHandWeaponProfile = value;
            }
        }

        /// <summary>
        /// Same lazy lookup and id syncing as OneHandWeaponProfile, applied to the shield slot.
        /// </summary>
        public WeaponProfileBase ShieldProfile
        {
            get
            {
                if (shieldProfile == null && shieldId > 0)
                {
                    shieldProfile = EntityProfilesDb.GetProfile(shieldId) as WeaponProfileBase;
                }
                return shieldProfile;
            }
            set
            {
                if (value != null)
                {
                    shieldId = value.Id;
                }
                else
                {
                    shieldId = -1;
                }
                shieldProfile = value;
            }
        }
        public WeaponProfileBase TwoHandWeaponProfile
        {
            get
            {
                if (twoHandWeaponProfile == null && twoHandWeaponId > 0)
                {
                    twoHandWeaponProfile = EntityProfilesDb.GetProfile(twoHandWeaponId) as WeaponProfileBase;
                }
                return twoHandWeaponProfile;
            }
            set
            {
                if (value != null)
                {
                    twoHandWeaponId = value.Id;
                }
                else
                {
                    twoHandWeaponId = -1;
                }
                twoHandWeaponProfile = value;
            }
        }
        /// <summary>
        /// Works like the weapon slots, but the lookup is cast to ClothesProfile, so a weapon
        /// profile id here resolves to null.
        /// </summary>
        public ClothesProfile ClothesProfile
        {
            get
            {
                if (clothesProfile == null && clothesProfileId > 0)
                {
                    clothesProfile = EntityProfilesDb.GetProfile(clothesProfileId) as ClothesProfile;
                }

                return clothesProfile;
            }
            set
            {
                if (value != null)
                {
                    clothesProfileId = value.Id;
                }
                else
                {
                    clothesProfileId = -1;
                }
                clothesProfile = value;
            }
        }

        public void InitModel()
        {

        }

        /// <summary>
        /// Defense and None have no stored value and give 0. Any value outside the listed cases
        /// throws ArgumentOutOfRangeException. For example, with strength set to 2.5,
        /// StatType.Strength returns 2.5.
        /// </summary>
        public float GetStatAmount(StatType statType)
        {
            return statType switch 
            {
                StatType.Strength => Strength,
                StatType.Health => Health,
                StatType.Defense => 0,
                StatType.Endurance => Endurance,
                StatType.None => 0,
                _ => throw new ArgumentOutOfRangeException(nameof(statType), statType, null),
            };
        }
    }
}
