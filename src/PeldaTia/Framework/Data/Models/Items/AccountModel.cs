/*
 * Serializable player account that PlayerDataManager saves through JsonUtility. It holds an
 * ads-ticket time as text, currency balances, progress per tournament, and two reskin lists:
 * reskins applied to targets, keyed by type and target id, and grants of shop profiles that may be
 * permanent. The currency helpers all act on the first entry of the requested type. Spending fails
 * with no change when the balance is short, and adding creates a missing entry. All lists start
 * empty, so a new account can be used straight away.
 */
using System;
using System.Collections.Generic;
using PeldaTia.Framework.Data.Properties;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class AccountModel
    {
        /// <summary>
        /// Text form of a DateTime, written and parsed with the invariant culture by
        /// PlayerDataManager; null or unparseable text reads as one day before server time.
        /// </summary>
        [SerializeField]
        private string lastAdsTicketGainTime;

        [SerializeField]
        private List<CurrencyProperty> currencyReward = new List<CurrencyProperty>();

        [SerializeField]
        private List<TournamentProgress> tournamentProgresses = new List<TournamentProgress>();

        [SerializeField]
        private List<AccountReskinModel> accountReskinModels = new List<AccountReskinModel>();   // Список проскинов, которые были куплены/выданы игроку

        [SerializeField]
        private List<AvailableReskinProperty> availableReskinProperties = new List<AvailableReskinProperty>();             // Список проскинов, которые разрешены к использованию

        public List<TournamentProgress> TournamentProgresses
        {
            get
            {
                return tournamentProgresses;
            }
            set
            {
                tournamentProgresses = value;
            }
        }

        public List<AccountReskinModel> AccountReskinModels
        {
            get
            {
                return accountReskinModels;
            }
            set
            {
                accountReskinModels = value;
            }
        }

        public string LastAdsTicketGainTime
        {
            get
            {
                return lastAdsTicketGainTime;
            }
            set
            {
                lastAdsTicketGainTime = value;
            }
        }

        /// <summary>
        /// Returns the first entry matching both type and target id, or null when there is none.
        /// </summary>
        public AccountReskinModel GetReskinModel(ReskinType reskinType, int targetId)
        {
            foreach (var reskinModel in accountReskinModels)
            {
                if (reskinModel.TargetId == targetId && reskinModel.ReskinType == reskinType)
                {
                    return reskinModel;
                }
            }
            return null;
        }

        /// <summary>
        /// Updates a matching entry in place through SetNewModel, so entries added only through
        /// this method stay unique per type and target pair. The AccountReskinModels setter does
        /// not keep that rule.
        /// </summary>
        public void AddReskinModel(AccountReskinModel newAccountReskinModel)
        {
            foreach (var accountReskinModel in accountReskinModels)
            {
                if (accountReskinModel.TargetId == newAccountReskinModel.TargetId && accountReskinModel.ReskinType == newAccountReskinModel.ReskinType)
                {
                    accountReskinModel.SetNewModel(newAccountReskinModel);
                    return;
                }
            }
            accountReskinModels.Add(newAccountReskinModel);
        }

        /// <summary>
        /// Appends without checking for duplicates, so each grant of the same profile is a separate
        /// entry that RemoveAvailableReskin takes away one at a time.
        /// </summary>
        public void AddAvailableReskin(int reskinShopProfileId, bool isPermanent)
        {
            availableReskinProperties.Add(new AvailableReskinProperty() { ProfileId = reskinShopProfileId, IsPermanent = isPermanent });
        }

        public void RemoveAvailableReskin(int reskinShopProfileId)
        {
            // Удаляем первый из не постоянных
            for (int i = 0; i < availableReskinProperties.Count; i++)
            {
                // Permanent grants are never removed here, and when nothing matches, the list is
                // left as it is.
                if (!availableReskinProperties[i].IsPermanent && availableReskinProperties[i].ProfileId == reskinShopProfileId)
                {
                    availableReskinProperties.RemoveAt(i);
                    return;
                }
            }
        }

        public AvailableReskinProperty GetAvailableReskin(int reskinShopProfileId)
        {
            foreach (var availableReskinProperty in availableReskinProperties)
            {
                // Returns the first grant for the id whether or not it is permanent.
                if (availableReskinProperty.ProfileId == reskinShopProfileId)
                {
                    return availableReskinProperty;
                }
            }
            return null;
        }

        public List<AvailableReskinProperty> AvailableReskinProperties
        {
            get
            {
                return availableReskinProperties;
            }
            set
            {
                availableReskinProperties = value;
            }
        }


        public List<CurrencyProperty> CurrencyReward
        {
            get
            {
                return currencyReward;
            }
            set
            {
                currencyReward = value;
            }
        }

        /// <summary>
        /// Сравнить текущий баланс с заданным количеством валюты
        /// </summary>
        /// <param name="type"> Вид валюты </param>
        /// <param name="amount"> Количество </param>
        public bool IsEnoughCurrency(Currency type, int amount)
        {
            // A currency with no entry counts as not enough, even for an amount of 0 or less.
            CurrencyProperty _currency = currencyReward.Find(property => { return property.Type == type; });
            if (_currency == null)
            {
                return false;
            }

            if (_currency.Amount < amount)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Списать валюту с баланса
        /// </summary>
        /// <param name="type"> Вид валюты </param>
        /// <param name="amount"> Количество </param>
        public bool RemoveCurrency(Currency type, int amount)
        {
            // When the balance is short, nothing changes and false is returned; for example, a
            // balance of 5 with a request of 7 gives false and keeps 5.
            CurrencyProperty _currency = currencyReward.Find(property => { return property.Type == type; });
            if (_currency == null || _currency.Amount < amount)
            {
                return false;
            }

            _currency.Amount -= amount;
            return true;
        }

        /// <summary>
        /// Получить индивидуальный баланс валюты
        /// </summary>
        /// <param name="type"> Вид валюты </param>
        /// <returns> количество валюты </returns>
        public int GetCurrency(Currency type)
        {
            // A currency with no entry reads as 0.
            CurrencyProperty _currency = currencyReward.Find(property => { return property.Type == type; });
            if (_currency == null)
            {
                return 0;
            }
            return _currency.Amount;
        }

        /// <summary>
        /// Добавить валюту на баланс
        /// </summary>
        /// <param name="type"> Вид валюты </param>
        /// <param name="amount"> количество </param>
        public void AddAmountCurrency(Currency type, int amount)
        {
            // The first time a currency is added, a new entry with that amount is created; later
            // additions go to that same first entry.
            CurrencyProperty _currency = currencyReward.Find(property => { return property.Type == type; });

            if (_currency == null)
            {
                currencyReward.Add(new CurrencyProperty(type, amount));
            }
            else
            {
                _currency.Amount += amount;
            }
        }
    }
}
