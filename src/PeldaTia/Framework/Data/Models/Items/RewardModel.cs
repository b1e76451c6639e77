/*
 * Collects what a reward grants: the source it comes from, amounts per currency and a list of item
 * profile ids. Currency amounts are merged by type. Item ids are kept as a list whose resolved
 * profiles are cached, and the cache is dropped whenever the list changes.
 */
using System;
using System.Collections.Generic;
using PeldaTia.Framework.Data.Profiles;
using PeldaTia.Framework.Data.Profiles.Items;
using PeldaTia.Framework.Data.Properties;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class RewardModel
    {
        [SerializeField] private RewardSource rewardSource = RewardSource.None;
        [SerializeField] private List<CurrencyProperty> currencyReward = new List<CurrencyProperty>();
        [SerializeField] private List<int> itemsIds = new List<int>();

        /// <summary>
        /// Not serialized. It is rebuilt from itemsIds on the next read of ItemProfiles after
        /// AddItem or RemoveItemAt clears it.
        /// </summary>
        private List<ItemProfileBase> itemProfiles;
        
        public RewardModel(){}

        public RewardSource RewardSource
        {
            get { return rewardSource; }
            set { rewardSource = value; }
        }

        public List<CurrencyProperty> CurrencyReward
        {
            get { return currencyReward; }
            set { currencyReward = value; }
        }
        
        public List<ItemProfileBase> ItemProfiles
        {
            get
            {
                if (itemProfiles == null)
                {
                    itemProfiles = new List<ItemProfileBase>();
                    
                    // Every id yields exactly one entry, with null where the lookup fails, so
                    // entries keep the same indexes as the ids.
                    foreach (int itemId in itemsIds)
                    {
                        itemProfiles.Add(EntityProfilesDb.GetProfile(itemId) as ItemProfileBase);
                    }
                }
                
                return itemProfiles;
            }
        }

        public void AddAmountCurrency(Currency type, int amount)
        {
            // Merges into an existing entry of the same type: with Gold at 100, adding 50 Gold
            // gives 150. A type not yet present gets a new entry.
            CurrencyProperty property = currencyReward.Find(property => property.Type == type);
            
            if (property is null)
            {
                currencyReward.Add(new CurrencyProperty(type, amount));
            }
            else
            {
                property.Amount += amount;
            }
        }

        public void RemoveCurrencyAt(int index)
        {
            // Indexes at or past the end are ignored. A negative index reaches RemoveAt, which
            // throws ArgumentOutOfRangeException.
            if (currencyReward.Count > index)
            {
                currencyReward.RemoveAt(index);
            }
        }

        public void AddItem(int profileId)
        {
            itemsIds.Add(profileId);
            itemProfiles = null;
        }

        public void RemoveItemAt(int index)
        {
            if (itemsIds.Count > index)
            {
                itemsIds.RemoveAt(index);
                itemProfiles = null;
            }
        }
    }
}
