/*
 * Describes one tournament on offer: which settings profile it uses, when it starts, how many
 * hours it lasts and its index. The profile id is resolved lazily into an instantiated copy, which
 * the model keeps for later reads.
 */
using System;
using System.Globalization;
using PeldaTia.Framework.Data.Profiles;
using PeldaTia.Framework.Data.Profiles.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class AvailableTournamentModel
    {
        /// <summary>
        /// Only ids above zero are looked up, so the default -1 leaves TournamentSettingsProfile
        /// null.
        /// </summary>
        [SerializeField] private int tournamentId = -1;
        [SerializeField] private string startDateTime;
        [SerializeField] private int durationHours;
        [SerializeField] private int tournamentIndex;
        
        private TournamentSettingsProfile tournamentSettingsProfile;

        public AvailableTournamentModel() {}

        /// <summary>
        /// Kept as an invariant-culture string so the stored text does not depend on the device's
        /// locale. An unset or empty value reads back as DateTime.MinValue.
        /// </summary>
        public DateTime StartDateTime
        {
            get { return !string.IsNullOrEmpty(startDateTime) ? DateTime.Parse(startDateTime, CultureInfo.InvariantCulture) : DateTime.MinValue; }
            set { startDateTime = value.ToString(CultureInfo.InvariantCulture); }
        }
        
        public int DurationHours
        {
            get { return durationHours; }
            set { durationHours = value; }
        }

        public TournamentSettingsProfile TournamentSettingsProfile
        {
            get
            {
                if (tournamentSettingsProfile == null && tournamentId > 0)
                {                    
                    // Keeps an instantiated copy of the database profile, so edits to it leave
                    // the shared profile unchanged and later reads return the same copy. Ids of
                    // zero or below give null.
                    tournamentSettingsProfile = UnityEngine.Object.Instantiate(EntityProfilesDb.GetProfile(tournamentId) as TournamentSettingsProfile);
                }

                return tournamentSettingsProfile;
            }
        }

        public int TournamentIndex
        {
            get { return tournamentIndex; }
            set { tournamentIndex = value; }
        }
    }
}
