/*
 * Holds the settings a tournament profile carries. The energy cap and recovery time are plain
 * values. The default character and the bonuses are kept as ids and looked up in EntityProfilesDb
 * on read. The looked-up profiles sit in fields without SerializeField, so JsonUtility writes only
 * the ids and never the profiles.
 */
using System;
using System.Collections.Generic;
using PeldaTia.Framework.Data.Profiles;
using PeldaTia.Framework.Data.Profiles.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    /// <summary>
    /// A tournament's energy rules, default character and bonuses. The character and the bonuses
    /// are saved as profile ids and resolved to profiles on first read.
    /// </summary>
    [Serializable]
    public class TournamentSettingsModel
    {
        /// <summary>
        /// Both energy values start at 1 and keep that value when a saved asset lacks their key,
        /// because missing keys leave the field initializers in place.
        /// </summary>
        [SerializeField] private int energyMax = 1;
        [SerializeField] private int energyRecoveryTimeMinutes = 1;
        /// <summary>
        /// -1 means no default character, because the getter looks up only ids above 0.
        /// </summary>
        [SerializeField] private int defaultTournamentCharacterId = -1;
        [SerializeField] private List<int> tournamentBonusesIds = new List<int>();

        private CharacterProfile defaultTournamentCharacterProfile;
        private List<TournamentBonusProfile> tournamentBonusesProfiles;

        public int EnergyMax
        {
            get { return energyMax; }
            set { energyMax = value; }
        }

        public int EnergyRecoveryTimeMinutes
        {
            get { return energyRecoveryTimeMinutes; }
            set { energyRecoveryTimeMinutes = value; }
        }

        public CharacterProfile DefaultTournamentCharacterProfile
        {
            get
            {
                // A miss is not cached. If the id finds no CharacterProfile, the field stays null
                // and every later read searches the database again. Once a profile is found, that
                // shared asset is returned from then on.
                if (defaultTournamentCharacterProfile == null && defaultTournamentCharacterId > 0)
                {
                    defaultTournamentCharacterProfile = EntityProfilesDb.GetProfile(defaultTournamentCharacterId) as CharacterProfile;
                }
                return defaultTournamentCharacterProfile;
            }
        }

        /// <summary>
        /// Ids that do not resolve to a bonus profile are skipped.
        /// </summary>
        public List<TournamentBonusProfile> TournamentBonusesProfiles
        {
            get
            {
                // The list is built once and the same instance is returned afterwards, so changes
                // a caller makes to it persist. Ids [10, 11, 12] give bonuses 10, 11 and 12 in
                // that order.
                if (tournamentBonusesProfiles == null)
                {
                    tournamentBonusesProfiles = new List<TournamentBonusProfile>();

                    foreach (int bonusId in tournamentBonusesIds)
                    {
                        var profile = EntityProfilesDb.GetProfile(bonusId) as TournamentBonusProfile;

                        if (profile != null)
                        {
                            tournamentBonusesProfiles.Add(profile);
                        }
                    }
                }
                return tournamentBonusesProfiles;
            }
        }
    }
}
