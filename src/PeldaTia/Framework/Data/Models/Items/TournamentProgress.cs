/*
 * Tracks a player's progress in one tournament: energy, points, bonus packs taken, the chosen
 * character, a display name and the bonuses in effect. The character and the bonuses are
 * serialized as profile ids, and the matching profiles are looked up on demand and cached in
 * unserialized fields. Each method that changes an id list also clears the matching cache, so the
 * next read rebuilds it from the ids. GetBonusAmount reads the active bonuses to total one stat
 * for one target.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PeldaTia.Framework.Data.Profiles;
using PeldaTia.Framework.Data.Profiles.Items;
using PeldaTia.Framework.Data.Utilities;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class TournamentProgress
    {
        [SerializeField] private int indexTournament = 0;
        [SerializeField] private int currentEnergy = 0;
        [SerializeField] private int countPoint = 0;
        /// <summary>
        /// Stored as an invariant-culture string through LastUpdateEnergy, and an empty value reads
        /// back as DateTime.MinValue.
        /// </summary>
        [SerializeField] private string lastUpdateEnergy;
        [SerializeField] private int countTakeBonusPack = 0;
        [SerializeField] private int characterId = -1;
        [SerializeField] private string displayName;
        /// <summary>
        /// Ids may repeat, and each copy counts as a separate bonus.
        /// </summary>
        [SerializeField] private List<int> currentBonuses = new List<int>();
        [SerializeField] private List<int> lastBonusPackIds = new List<int>();
        
        /// <summary>
        /// These three caches are not serialized. They are rebuilt from characterId, currentBonuses
        /// and lastBonusPackIds.
        /// </summary>
        private CharacterProfile characterProfile;
        private List<TournamentBonusProfile> bonusProfiles;
        private List<TournamentBonusProfile> lastBonusPackProfiles;
        
        public TournamentProgress()
        {
            InitModel();
        }       

        public int IndexTournament
        {
            get { return indexTournament; }
            set { indexTournament = value; }
        }
        
        public int CurrentEnergy
        {
            get { return currentEnergy; }
            set { currentEnergy = value; }
        }

        public int CountPoint
        {
            get { return countPoint; }
            set { countPoint = value; }
        }

        public int CountTakeBonusPack
        {
            get { return countTakeBonusPack; }
            set { countTakeBonusPack = value; }
        }

        public CharacterProfile CharacterProfile
        {
            get
            {
                // Only positive ids are looked up. A failed lookup leaves the cache null, so the
                // next read tries again.
                if (characterProfile == null && characterId > 0)
                {
                    characterProfile = EntityProfilesDb.GetProfile(characterId) as CharacterProfile;
                }
                
                return characterProfile;
            }
            set
            {
                characterProfile = value;
                
                // Keeps characterId in step with the profile, writing -1 for null.
                if (value != null)
                {
                    characterId = value.Id;
                }
                else
                {
                    characterId = -1;
                }
            }
        }

        public DateTime LastUpdateEnergy
        {
            get { return !string.IsNullOrEmpty(lastUpdateEnergy) ? DateTime.Parse(lastUpdateEnergy, CultureInfo.InvariantCulture) : DateTime.MinValue; }
            set { lastUpdateEnergy = value.ToString(CultureInfo.InvariantCulture); }
        }
        
        public List<TournamentBonusProfile> BonusProfiles
        {
            get
            {
                if (bonusProfiles == null)
                {
                    bonusProfiles = new List<TournamentBonusProfile>();
                    
                    // Ids that do not resolve to a TournamentBonusProfile are skipped. This list
                    // can therefore be shorter than currentBonuses, and its indexes need not match
                    // the ids.
                    foreach (int bonusId in currentBonuses)
                    {
                        var profile = EntityProfilesDb.GetProfile(bonusId) as TournamentBonusProfile;
                        
                        if (profile != null)
                        {
                            bonusProfiles.Add(profile);
                        }
                    }
                }
                
                return bonusProfiles;
            }
        }
        
        /// <summary>
        /// Adds up the Amount of every active bonus whose target and stat both match. For example,
        /// two matching bonuses of 0.2 and 0.3 give 0.5, and no matches give 0.
        /// </summary>
        public float GetBonusAmount(TargetType targetType, StatType statType)
        {
            float totalAmount = 0f;
            
            foreach (var profile in BonusProfiles.FindAll(x => x.TournamentBonusModel.StatType == statType && x.TournamentBonusModel.TargetType == targetType))
            {
                totalAmount += profile.TournamentBonusModel.Amount;
            }
            
            return totalAmount;
        }
        
        public List<TournamentBonusProfile> LastBonusPackProfiles
        {
            get
            {
                if (lastBonusPackProfiles == null)
                {
                    lastBonusPackProfiles = new List<TournamentBonusProfile>();
                    
                    // Same rebuild rule as BonusProfiles: ids that do not resolve are skipped.
                    foreach (int bonusId in lastBonusPackIds)
                    {
                        var profile = EntityProfilesDb.GetProfile(bonusId) as TournamentBonusProfile;
                        
                        if (profile != null)
                        {
                            lastBonusPackProfiles.Add(profile);
                        }
                    }
                }
                
                return lastBonusPackProfiles;
            }
        }

        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        public void ClearAllTournamentBonus()
        {
            currentBonuses.Clear();
            // Dropping the cache makes BonusProfiles rebuild from the now empty id list.
            bonusProfiles = null;
        }

        public void AddTournamentBonus(TournamentBonusProfile profile)
        {
            // The id is appended even if it is already present, so it counts twice in
            // GetBonusAmount.
            currentBonuses.Add(profile.Id);
            bonusProfiles = null;

            // The analytics event goes out only for bonuses that carry a message, and only after
            // the bonus has been recorded.
            if (!string.IsNullOrEmpty(profile.TournamentBonusModel.MessageAnalytics))
            {
                MediatorUnityAnalytics.SendEvent(profile.TournamentBonusModel.MessageAnalytics, null);
            }
        }

        public void ClearLastBonusPack()
        {
            lastBonusPackIds.Clear();
            lastBonusPackProfiles = null;
        }

        public void RemoveBonusFromLastPack(TournamentBonusProfile profile)
        {
            // Removes only the first matching id. A profile not in the pack leaves the list
            // unchanged.
            lastBonusPackIds.Remove(profile.Id);
            lastBonusPackProfiles = null;
        }


        public void SetLastBonusPack(List<TournamentBonusProfile> profiles)
        {
            // Replaces the pack rather than adding to it.
            lastBonusPackIds.Clear();

            foreach (var profile in profiles)
            {
                lastBonusPackIds.Add(profile.Id);
            }
            
            lastBonusPackProfiles = null;
        }
        
        public void InitModel()
        {
        }
    }
}
