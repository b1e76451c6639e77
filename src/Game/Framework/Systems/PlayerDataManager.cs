/*
 * Holds the player's account and tournament state in static fields. From that state and a server
 * clock supplied through GetServerTime, it works out tournament timers, energy, random opponents
 * and random bonuses. Unity calls LoadProgress at startup to read two save files. SaveProgress
 * raises OnChangeData and writes both files back. Each file holds a model that has been turned
 * into JSON with JsonUtility, then compressed with CLZF2, encoded as Base64 and wrapped again as
 * JSON; DecompressString reverses these steps. Tournament progress is looked up in the account by
 * the index of the one available tournament, so SetAvailableTournament should run before the
 * energy calls, or they find or create a different progress entry.
 */
using System;
using PeldaTia;
using System.IO;
using Game.Data;
using System.Linq;
using UnityEngine;
using System.Text;
using PeldaTia.Framework.Data.Models.Items;
using System.Collections.Generic;
using System.Globalization;
using PeldaTia.Framework.Data.Profiles;
using PeldaTia.Framework.Data.Profiles.Items;
using PeldaTia.Framework.Data.Properties;

namespace Game.Framework.Systems
{
    public class PlayerDataManager
    {
        #region Static Fields

        /// <summary>
        /// Both file names are relative; the two path properties below place them under
        /// Application.persistentDataPath, Unity's per-application writable folder, and rebuild the
        /// full path on every read.
        /// </summary>
        private static string saveFileName = "TournamentUser.bin";
        private static string saveFileNameAccount = "Account.bin";

        private static PlayFabListTournamentsModel playFabListTournamentsModel = new PlayFabListTournamentsModel();

        /// <summary>
        /// The single tournament that every timer and progress lookup refers to. It starts as an
        /// empty model rather than null, so lookups work before SetAvailableTournament. While it
        /// has no settings profile, GetProfileTournament falls back to the test profile.
        /// </summary>
        private static AvailableTournamentModel availableTournament = new AvailableTournamentModel();
        /// <summary>
        /// Only LoadProgress sets this; while it is null, SaveProgress still raises OnChangeData
        /// but writes neither file.
        /// </summary>
        private static TournamentUserProfile currentUser = null;
        /// <summary>
        /// Stays null until LoadProgress, SetAccountModel or GetCurrentAccount fills it. The reskin
        /// methods and the energy timers check this field and return neutral values while it is
        /// null, whereas GetCurrentAccount creates an empty account instead.
        /// </summary>
        private static AccountModel currentAccountModel = null;

        /// <summary>
        /// Opponents handed in from outside; GetCurrentTournamentEnemy uses them only when there
        /// are exactly five.
        /// </summary>
        private static List<TournamentProgress> enemyTournamentUserProfiles = new List<TournamentProgress>();
        

        /// <summary>
        /// ServerTime throws while this is null; AvailableTournamentTimeLeft and
        /// GetProgressInCurrentTournament check it before reading the time.
        /// </summary>
        public static Func<DateTime> GetServerTime; // call this to get server time right

        /// <summary>
        /// Profile ids passed to EntityProfilesDb.GetProfile by the getters below; the tournament
        /// id is used only as a fallback when the available tournament has no settings profile.
        /// </summary>
        private const int PlayerId = 1;
        private const int EnemyId = 2;
        private const int TestTournamentId = 8;
        private const int TestRewardId = 19;

        /// <summary>
        /// The fight count lives in PlayerPrefs rather than in either save file, so RemoveSave
        /// leaves it as it is.
        /// </summary>
        private const string TournamentCountFightKey = "TournamentCountFight";

        /// <summary>
        /// LoadProgress sets this to true. Until then IsTournamentAvailable returns false and
        /// NextTournamentWillStartIn returns 0.
        /// </summary>
        public static bool IsDataLoaded = false;

        #endregion

        #region Public Static Fields

        /// <summary>
        /// Raised at the start of every SaveProgress, before any file is written, even when
        /// currentUser is null.
        /// </summary>
        public static event Action OnChangeData;

        #endregion

        #region Private Static Properties

        private static string pathFileSaves
        {
            get
            {
                return Path.Combine(Application.persistentDataPath, saveFileName);
            }
        }

        private static string pathFileSavesAccount
        {
            get
            {
                return Path.Combine(Application.persistentDataPath, saveFileNameAccount);
            }
        }

        #endregion

        #region Public Static Properties

        public static AvailableTournamentModel AvailableTournament
        {
            get
            {
                return availableTournament;
            }
        }

        public static AccountModel CurrentAccountModel
        {
            get
            {
                return currentAccountModel;
            }
        }

        /// <summary>
        /// Throws rather than falling back to the device clock, so any caller that reads this
        /// without first checking GetServerTime fails when no provider is set.
        /// </summary>
        public static DateTime ServerTime
        {
            get
            {
                if (GetServerTime != null)
                {
                    return GetServerTime.Invoke();
                }
                throw new Exception("Non Server Time");
            }
        }

        /// <summary>
        /// Reads 0 when the key has never been set.
        /// </summary>
        public static int CurrentTournamentFight
        {
            get
            {
                return PlayerPrefs.GetInt(TournamentCountFightKey, 0);
            }
            set
            {
                PlayerPrefs.SetInt(TournamentCountFightKey, value);
            }
        }

        /// <summary>
        /// Stored in the account as an invariant-culture string and parsed back with the same
        /// culture. When the text is empty or does not parse, the getter reports ServerTime minus
        /// 24 hours, so an account with no record counts as having waited a full day. This fallback
        /// also reads ServerTime and throws without a provider.
        /// </summary>
        public static DateTime LastAdsTicketGainTime
        {
            get
            {
                string FromDateTime = GetCurrentAccount().LastAdsTicketGainTime;

                DateTime LastTime;

                if (!string.IsNullOrEmpty(FromDateTime) && DateTime.TryParse(FromDateTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out LastTime))
                {
                    return LastTime;
                }
                else
                {
                    return ServerTime.Subtract(new TimeSpan(24, 0, 0));
                }
            }
            set
            {
                GetCurrentAccount().LastAdsTicketGainTime = value.ToString(CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region Public Static Methods

        public static RewardProfile GetTestReward()
        {
            // Each profile getter returns a copy made with Object.Instantiate, so edits to the
            // result leave the database profile unchanged. The `as` cast gives null when the id
            // maps to a different profile type.
            return UnityEngine.Object.Instantiate(EntityProfilesDb.GetProfile(TestRewardId) as RewardProfile);
        }

        public static CharacterProfile GetProfileMainPlayer()
        {
            return UnityEngine.Object.Instantiate(EntityProfilesDb.GetProfile(PlayerId) as CharacterProfile);
        }

        public static CharacterProfile GetProfileEnemyCharacter()
        {
            return UnityEngine.Object.Instantiate(EntityProfilesDb.GetProfile(EnemyId) as CharacterProfile);
        }

        /// <summary>
        /// Uses the available tournament's own settings profile when it has one; only otherwise
        /// does it clone the profile stored under TestTournamentId. Each call makes a fresh copy.
        /// </summary>
        public static TournamentSettingsProfile GetProfileTournament()
        {
            if (availableTournament.TournamentSettingsProfile == null)
            {
                return UnityEngine.Object.Instantiate(EntityProfilesDb.GetProfile(TestTournamentId) as TournamentSettingsProfile);
            }
            return UnityEngine.Object.Instantiate(availableTournament.TournamentSettingsProfile);
        }

        /// <summary>
        /// Returns the seconds left, worked out in hours first. Elapsed hours are ServerTime minus
        /// StartDateTime; the result is 0 before the start. Otherwise it is DurationHours minus
        /// elapsed, times 3600, when positive. For example, DurationHours 48 with a start 47.5 h
        /// ago gives 0.5 × 3600 = 1800 s.
        /// </summary>
        public static double AvailableTournamentTimeLeft()
        {
            if(availableTournament == null || GetServerTime == null)
            {
                return 0;
            }
            
            double _amountTime = (ServerTime - availableTournament.StartDateTime).TotalHours;
            
            if (_amountTime < 0)
            {
                return 0;
            }

            double _timeLeft = availableTournament.DurationHours - _amountTime;
                       
            if (_timeLeft > 0)
            {
                return _timeLeft * 3600.0d;
            }
                                    
            return 0;
        }

        /// <summary>
        /// Creates an empty account on first use, so it never returns null. An account created here
        /// is replaced if LoadProgress or SetAccountModel runs afterwards.
        /// </summary>
        public static AccountModel GetCurrentAccount()
        {
            if (currentAccountModel == null)
            {
                currentAccountModel = new AccountModel();
            }
            return currentAccountModel;
        }

        /// <summary>
        /// Can return null; see GetProgressInCurrentTournament.
        /// </summary>
        public static TournamentProgress GetCurrentTournamentUser()
        {
            return GetProgressInCurrentTournament(GetCurrentAccount());
        }

        /// <summary>
        /// Keeps only the first tournament in the list; a null or empty model leaves the previous
        /// tournament in place.
        /// </summary>
        public static void SetAvailableTournament(PlayFabListTournamentsModel model)
        {
            if (model != null && model.Tournaments.Count > 0)
            {
                availableTournament = model.Tournaments[0];
            }
        }
        
        /// <summary>
        /// Copies the entries into the existing list, so later changes to the caller's list do not
        /// reach it; a null argument is ignored and the old opponents stay.
        /// </summary>
        public static void SetEnemyTournamentUser(List<TournamentProgress> userProfiles)
        {
            if (userProfiles != null)
            {
                enemyTournamentUserProfiles.Clear();
                foreach (var profile in userProfiles)
                {
                    enemyTournamentUserProfiles.Add(profile);
                }
            }
        }

        /// <summary>
        /// Delivers its result synchronously through the callback. With exactly five stored
        /// opponents, the callback receives the stored list itself, so changes made there alter the
        /// stored opponents. Otherwise it builds five placeholders using the tournament's default
        /// character and "Gladiator#" plus a number from 0 to 99999 (the int upper bound of
        /// Random.Range is exclusive). Placeholders are not stored, so each call produces new
        /// names.
        /// </summary>
        public static void GetCurrentTournamentEnemy(Action<List<TournamentProgress>> callBack)
        {
            if (enemyTournamentUserProfiles != null && enemyTournamentUserProfiles.Count == 5)
            {
                callBack?.Invoke(enemyTournamentUserProfiles);
            }
            else
            {
                List<TournamentProgress> _enemies = new List<TournamentProgress>();
                for (int i = 0; i < 5; i++)
                {
                    TournamentProgress _profile = new TournamentProgress();
                    _profile.CharacterProfile = GetProfileTournament().TournamentSettingsModel.DefaultTournamentCharacterProfile;
                    _profile.DisplayName = "Gladiator#" + UnityEngine.Random.Range(0, 100000);
                    _enemies.Add(_profile);
                }
                callBack?.Invoke(_enemies);
            }
        }

        /// <summary>
        /// Negative amounts are ignored and nothing is saved here. Normally the result is capped at
        /// EnergyMax: energy 3 plus 4 with a maximum of 5 gives 5. With ignoreLimit set, the total
        /// can go past EnergyMax.
        /// </summary>
        public static void AddTournamentEnergyUser(int amount, bool ignoreLimit = false)
        {
            if (amount < 0)
            {
                return;
            }

            if (ignoreLimit)
            {
                GetCurrentTournamentUser().CurrentEnergy += amount;
            }
            else
            {
                GetCurrentTournamentUser().CurrentEnergy = System.Math.Min(GetCurrentTournamentUser().CurrentEnergy + amount, GetProfileTournament().TournamentSettingsModel.EnergyMax);
            }
        }

        public static void RemoveTournamentEnergyUser(int amount = 1)
        {
            // CheckTimers and TimeLeftTournamentEnergy ignore LastUpdateEnergy while energy is
            // full, so the stamp could be old. Restarting it here, when the first point is spent
            // from full, keeps the next CheckTimers call from granting a refill for all the time
            // spent at full.
            if (GetCurrentTournamentUser().CurrentEnergy == GetProfileTournament().TournamentSettingsModel.EnergyMax)
            {
                GetCurrentTournamentUser().LastUpdateEnergy = ServerTime;
            }

            // Spending more than is held clamps to zero: energy 1 minus 2 gives 0.
            if (GetCurrentTournamentUser().CurrentEnergy < amount)
            {
                GetCurrentTournamentUser().CurrentEnergy = 0;
            }
            else
            {
                GetCurrentTournamentUser().CurrentEnergy -= amount;
            }
        }

        /// <summary>
        /// Draws at random and discards ids already picked, so the result holds count distinct
        /// bonuses, or every distinct bonus when the tournament defines fewer.
        /// </summary>
        public static List<TournamentBonusProfile> GenerateTournamentBonus(int count = 3)
        {
            List<TournamentBonusProfile> _bonuses = new List<TournamentBonusProfile>();
            // The loop is bounded by distinct ids, so a list with repeated ids cannot keep it
            // waiting for a count it can never reach. An empty list gives 0, so the loop never
            // runs and never meets the null from GenerateRandomTournamentBonus.
            int _distinctCount = GetProfileTournament().TournamentSettingsModel.TournamentBonusesProfiles.Select((bonus) => { return bonus.Id; }).Distinct().Count();

            while (_bonuses.Count < count && _bonuses.Count < _distinctCount)
            {
                TournamentBonusProfile _bonus = GenerateRandomTournamentBonus();

                if (!_bonuses.Exists((bonus) => { return bonus.Id == _bonus.Id; }))
                {
                    _bonuses.Add(_bonus);
                }
            }
            return _bonuses;
        }

        private static TournamentBonusProfile GenerateRandomTournamentBonus()
        {
            if (GetProfileTournament().TournamentSettingsModel.TournamentBonusesProfiles.Count > 0)
            {
                // Picks uniformly over list entries, not over ids, so an id listed twice is twice
                // as likely to be drawn.
                int _randomIndex = UnityEngine.Random.Range(0, GetProfileTournament().TournamentSettingsModel.TournamentBonusesProfiles.Count);
                return GetProfileTournament().TournamentSettingsModel.TournamentBonusesProfiles[_randomIndex];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the seconds until the next energy point: EnergyRecoveryTimeMinutes minus the
        /// minutes since LastUpdateEnergy, times 60. It returns 0 when energy is full or the point
        /// is already due. For example, recovery 30 with 12 minutes elapsed gives 18 × 60 = 1080 s.
        /// With LastUpdateEnergy at DateTime.MaxValue, elapsed is hugely negative and the result is
        /// very large.
        /// </summary>
        public static double TimeLeftTournamentEnergy()
        {
            if (availableTournament == null || currentAccountModel == null)
            {
                return 0;
            }
            if (GetProfileTournament().TournamentSettingsModel.EnergyMax <= GetCurrentTournamentUser().CurrentEnergy)
            {
                return 0;
            }
                        
            double _amountMinutes = (ServerTime - GetCurrentTournamentUser().LastUpdateEnergy).TotalMinutes;
            double _result = GetProfileTournament().TournamentSettingsModel.EnergyRecoveryTimeMinutes - _amountMinutes;

            if (_result > 0)
            {
                return _result * 60.0d;
            }

            return 0;
        }

        public static bool IsTournamentAvailable()
        {
            return IsDataLoaded && AvailableTournamentTimeLeft() > 0;
        }

        /// <summary>
        /// Returns the seconds until StartDateTime; it is 0 before data is loaded and once the
        /// tournament has started.
        /// </summary>
        public static double NextTournamentWillStartIn()
        {
            if (!IsDataLoaded)
            {
                return 0;
            }
            TimeSpan _startIn = availableTournament.StartDateTime - ServerTime;
            if (_startIn.TotalSeconds > 0d)
            {
                return _startIn.TotalSeconds;
            }
            return 0;
        }

        public static void CheckActualTournament()
        {

        }
        
        public static TournamentProgress GetProgressInCurrentTournament(AccountModel accountModel)
        {
            // Matches on the available tournament's index. When no entry exists and that
            // tournament has its own settings profile, it appends a new entry with full energy and
            // the default character to the account, so the next save stores it. With no entry and
            // no settings profile it returns null; the test-profile fallback is not used here.
            TournamentProgress _tournamentProgress = accountModel.TournamentProgresses.Find((progress) => { return progress.IndexTournament == availableTournament.TournamentIndex; });

            if (_tournamentProgress == null && availableTournament.TournamentSettingsProfile != null)
            {
                _tournamentProgress = new TournamentProgress();
                _tournamentProgress.IndexTournament = availableTournament.TournamentIndex;
                _tournamentProgress.CharacterProfile = availableTournament.TournamentSettingsProfile.TournamentSettingsModel.DefaultTournamentCharacterProfile;
                _tournamentProgress.CurrentEnergy = availableTournament.TournamentSettingsProfile.TournamentSettingsModel.EnergyMax;

                if (GetServerTime != null)
                {
                    _tournamentProgress.LastUpdateEnergy = ServerTime;
                }
                else
                {
                    _tournamentProgress.LastUpdateEnergy = DateTime.MaxValue; // нет интернета - нет энергии
                }

                accountModel.TournamentProgresses.Add(_tournamentProgress);
            }
            
            return _tournamentProgress;
        }

        /// <summary>
        /// Adds the energy recovered over elapsed time. When the timer has run out and energy is
        /// below the maximum, it takes the whole minutes since LastUpdateEnergy plus one and
        /// divides them by the recovery time to get the points to add, capped at EnergyMax. If
        /// energy is still below the maximum, it moves LastUpdateEnergy back by the leftover
        /// minutes so partial progress carries over, then saves.
        /// </summary>
        public static void CheckTimers()
        {
            if (availableTournament == null || currentAccountModel == null)
            {
                return;
            }

            // A value below 1 means less than a second remains before the next point.
            if (TimeLeftTournamentEnergy() < 1 && GetCurrentTournamentUser().CurrentEnergy < GetProfileTournament().TournamentSettingsModel.EnergyMax)
            {
                // Example: recovery 30 with 64.5 minutes elapsed gives (int)64.5 + 1 = 65. That is
                // 65 / 30 = 2 points, and a remainder of 5 sets LastUpdateEnergy to now minus 5
                // minutes, so the next point comes in 25 minutes.
                int _amountMinutes = ((int)(ServerTime - GetCurrentTournamentUser().LastUpdateEnergy).TotalMinutes) + 1;
                AddTournamentEnergyUser(_amountMinutes / GetProfileTournament().TournamentSettingsModel.EnergyRecoveryTimeMinutes);
                if (GetCurrentTournamentUser().CurrentEnergy < GetProfileTournament().TournamentSettingsModel.EnergyMax)
                {
                    GetCurrentTournamentUser().LastUpdateEnergy = ServerTime.AddMinutes(-_amountMinutes % GetProfileTournament().TournamentSettingsModel.EnergyRecoveryTimeMinutes);
                    SaveProgress();
                }
            }

        }

        /// <summary>
        /// The start: puts the saved account and tournament user in place, or new ones where
        /// there are no files, so that SaveProgress writes them.
        /// </summary>
        [RuntimeInitializeOnLoadMethod]
        public static void LoadProgress()
        {
            currentAccountModel = LoadAccountModel() ?? new AccountModel();
            currentUser = new TournamentUserProfile() { TournamentUserModel = LoadTournamentUserModel() ?? new TournamentUserModel() };
            // Set only after both models are in place.
            IsDataLoaded = true;
        }

        public static void SaveProgress()
        {
            // Order is the event first, then the tournament user file, then the account file. The
            // account is written through GetCurrentAccount, so one is created if none exists.
            OnChangeData?.Invoke();

            if (currentUser != null)
            {
                SaveTournamentUserModel(currentUser.TournamentUserModel);
                SaveAccountModel(GetCurrentAccount());
            }
        }

        /// <summary>
        /// Expects the compressed form that GetAccountSave produces and replaces the whole account.
        /// Empty input keeps the current account, and nothing is written to disk until
        /// SaveProgress.
        /// </summary>
        public static void SetAccountModel(string json)
        {
            string _json = DecompressString(json);
            if (!string.IsNullOrEmpty(_json))
            {
                currentAccountModel = JsonUtility.FromJson<AccountModel>(_json);
            }
        }

        public static string GetAccountSave()
        {
            return CompressString(JsonUtility.ToJson(GetCurrentAccount()));
        }

        /// <summary>
        /// Reads a compressed TournamentUserModel but carries over only its CurrencyTournament,
        /// adding it to the account as Currency.MedalRed, then saves. Its other fields are dropped
        /// and currentUser is not changed.
        /// </summary>
        public static void LoadString(string json)
        {
            string _json = DecompressString(json);
            if (!string.IsNullOrEmpty(_json))
            {
                TournamentUserModel _model = JsonUtility.FromJson<TournamentUserModel>(_json);
                GetCurrentAccount().AddAmountCurrency(Currency.MedalRed, _model.CurrencyTournament);
                SaveProgress();
            }
        }

        /// <summary>
        /// Returns null when the file is missing or empty, so LoadProgress can substitute a new
        /// model.
        /// </summary>
        public static TournamentUserModel LoadTournamentUserModel()
        {
            string _json = DecompressString(LoadLocalUserFile());
            if (!string.IsNullOrEmpty(_json))
            {
                return JsonUtility.FromJson<TournamentUserModel>(_json);
            }
            return null;
        }

        public static void SaveTournamentUserModel(TournamentUserModel tournamentUser)
        {
            SaveLocalUserFile(CompressString(JsonUtility.ToJson(tournamentUser)));
        }

        public static AccountModel LoadAccountModel()
        {
            string _json = DecompressString(LoadLocalAccountFile());
            if (!string.IsNullOrEmpty(_json))
            {
                return JsonUtility.FromJson<AccountModel>(_json);
            }
            return null;
        }

        public static void SaveAccountModel(AccountModel accountModel)
        {
            SaveLocalAccountFile(CompressString(JsonUtility.ToJson(accountModel)));
        }

        /// <summary>
        /// Deletes both files but keeps the models in memory, so the next SaveProgress writes them
        /// again.
        /// </summary>
        public static void RemoveSave()
        {
            RemoveLocalUserDataFile();
            RemoveLocalAccountDataFile();
        }

        /// <summary>
        /// Adds one to the current tournament progress and saves at once.
        /// </summary>
        public static void AddBonus()
        {
            GetCurrentTournamentUser().CountTakeBonusPack += 1;
            SaveProgress();
        }

        public static CurrencyProfile GetCurrencyProfile(Currency currency)
        {
            // Returns the first profile whose currency type matches, or null when none does.
            CurrencyProfile[] _profiles = EntityProfilesDb.GetProfiles<CurrencyProfile>();

            foreach (var profile in _profiles)
            {
                if (profile.CurrencyModel.CurrencyType == currency)
                {
                    return profile;
                }
            }
            return null;
        }
        #endregion

        #region Save System


        #region Compress

        /// <summary>
        /// The steps are UTF-8 bytes, then CLZF2.Compress, then Base64, then a CompressJson wrapper
        /// with the text in JsonData. Base64 keeps the compressed bytes as plain text for the JSON
        /// wrapper and File.WriteAllText.
        /// </summary>
        public static string CompressString(string source)
        {
            var bytes = Encoding.UTF8.GetBytes(source);
            var val = CLZF2.Compress(bytes);

            return JsonUtility.ToJson(new CompressData.CompressJson()
            {
                JsonData = Convert.ToBase64String(val)
            });
        }

        public static string DecompressString(string source)
        {
            // Null or empty input, or a wrapper without JsonData, gives an empty string, which
            // every caller treats as no data. Text that is not valid Base64 makes
            // Convert.FromBase64String throw a FormatException.
            if (String.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            string _data = JsonUtility.FromJson<CompressData.CompressJson>(source).JsonData;
            if (_data == null)
            {
                return string.Empty;
            }
            byte[] jsonBytes = Convert.FromBase64String(_data);
            var val = CLZF2.Decompress(jsonBytes);
            var json = Encoding.UTF8.GetString(val);
            return json;
        }

        #endregion Compress

        private static void SaveLocalUserFile(string text)
        {
            // Overwrites the whole file each time.
            File.WriteAllText(pathFileSaves, text);
        }

        private static string LoadLocalUserFile()
        {
            // A missing file reads as an empty string, which DecompressString turns into no data.
            if (File.Exists(pathFileSaves))
            {
                return File.ReadAllText(pathFileSaves);
            }
            return string.Empty;
        }

        private static void RemoveLocalUserDataFile()
        {
            if(File.Exists(pathFileSaves))
            {
                File.Delete(pathFileSaves);
            }
        }

        private static void SaveLocalAccountFile(string text)
        {
            File.WriteAllText(pathFileSavesAccount, text);
        }

        private static string LoadLocalAccountFile()
        {
            if (File.Exists(pathFileSavesAccount))
            {
                return File.ReadAllText(pathFileSavesAccount);
            }
            return string.Empty;
        }

        private static void RemoveLocalAccountDataFile()
        {
            if (File.Exists(pathFileSavesAccount))
            {
                File.Delete(pathFileSavesAccount);
            }
        }
        #endregion

        #region Reskin

        public static List<ReskinShopProfile> GetAllReskinShopProfiles()
        {
            return EntityProfilesDb.GetProfiles<ReskinShopProfile>().ToList();
        }

        /// <summary>
        /// Builds a new list on each call, holding only the profiles of the given reskin type.
        /// </summary>
        public static List<ReskinShopProfile> GetReskinShopProfiles(ReskinType reskinType)
        {
            return EntityProfilesDb.GetProfiles<ReskinShopProfile>().Where(reskinShopProfile => reskinShopProfile.ReskinShopModel.ReskinType == reskinType).ToList();
        }

        /// <summary>
        /// Unlike the rest of the class, these four methods are instance methods, so callers need a
        /// PlayerDataManager instance even though the methods only use the static account. Each
        /// grant appends an entry and nothing is saved until SaveProgress.
        /// </summary>
        public void AddAvailableReskin(int reskinShopProfileId, bool isPermanent)
        {
            if (currentAccountModel == null)
            {
                return;
            }
            GetCurrentAccount().AddAvailableReskin(reskinShopProfileId, isPermanent);
        }

        /// <summary>
        /// Removes at most one non-permanent grant; the selection rule is in
        /// AccountModel.RemoveAvailableReskin.
        /// </summary>
        public void RemoveAvailableReskin(int reskinShopProfileId)
        {
            if (currentAccountModel == null)
            {
                return;
            }
            GetCurrentAccount().RemoveAvailableReskin(reskinShopProfileId);
        }

        public AvailableReskinProperty GetAvailableReskin(int reskinShopProfileId)
        {
            if (currentAccountModel == null)
            {
                return null;
            }
            return GetCurrentAccount().GetAvailableReskin(reskinShopProfileId);
        }

        /// <summary>
        /// Returns the account's own list, so changes made by the caller change the account.
        /// </summary>
        public List<AvailableReskinProperty> GetAllAvailableReskinProperties()
        {
            if (currentAccountModel == null)
            {
                return null;
            }
            return GetCurrentAccount().AvailableReskinProperties;
        }

        public static ReskinPatternProperty GetReskinShieldPattern(int shieldId)
        {
            // Returns null with no account loaded, or no pattern applied to this shield.
            if (currentAccountModel == null)
            {
                return null;
            }
            return GetReskinShield(shieldId)?.PatternProperty;
        }

        public static AccountReskinModel GetReskinShield(int shieldId)
        {
            if (currentAccountModel == null)
            {
                return null;
            }
            return GetCurrentAccount().GetReskinModel(PeldaTia.ReskinType.ShieldPattern, shieldId);
        }

        public static float GetReskinColor(int clothId)
        {
            if (currentAccountModel == null)
            {
                return 0;
            }
            // Gives 0 when there is no account or no colour reskin for this cloth id.
            return GetReskinCloth(clothId)?.ClothColor ?? 0;
        }

        public static AccountReskinModel GetReskinCloth(int clothId)
        {
            if (currentAccountModel == null)
            {
                return null;
            }
            return GetCurrentAccount().GetReskinModel(PeldaTia.ReskinType.ClothColor, clothId);
        }

        public static Color GetReskinCharacterColor()
        {
            if (currentAccountModel == null)
            {
                return Color.white;
            }
            // White is the neutral result when there is no account or no character reskin.
            return GetReskinCharacter()?.CharacterColor ?? Color.white;
        }

        public static AccountReskinModel GetReskinCharacter()
        {
            if (currentAccountModel == null)
            {
                return null;
            }
            // The character colour is stored under target id -1 rather than under an item id.
            return GetCurrentAccount().GetReskinModel(PeldaTia.ReskinType.CharacterColor, -1);
        }

        public static void SetReskinCharacter(AccountReskinModel accountReskinModel)
        {
            if (currentAccountModel == null)
            {
                return;
            }
            // Replaces any existing entry with the same type and target id; nothing is saved here.
            GetCurrentAccount().AddReskinModel(accountReskinModel);
        }
        #endregion
    }
}
