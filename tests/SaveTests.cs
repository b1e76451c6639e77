/*
 * Checks that saved state comes back: the account file, LoadProgress after SaveProgress and after
 * RemoveSave, and the account as one compressed string. It also checks that an old tournament save
 * is credited as MedalRed, and that the fight counter lives outside the saves.
 */
using System;
using Game.Data;
using Game.Framework.Systems;
using PeldaTia;
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SaveTests
    {
        [Fact]
        public void AccountFileKeepsTheBalance()
        {
            TestGame.NewSaveFolder();
            AccountModel account = new AccountModel();
            account.AddAmountCurrency(Currency.MedalRed, 25);

            PlayerDataManager.SaveAccountModel(account);

            Assert.Equal(25, PlayerDataManager.LoadAccountModel().GetCurrency(Currency.MedalRed));
        }

        [Fact]
        public void LoadProgressStartsFromTheSavesUntilTheyAreRemoved()
        {
            int changes = 0;
            Action countChange = () => changes++;
            TestGame.Start(new DateTime(2026, 12, 13, 10, 0, 0));
            PlayerDataManager.RemoveTournamentEnergyUser();
            // The handler is attached only around SaveProgress, so the single change counted comes
            // from saving.
            PlayerDataManager.OnChangeData += countChange;
            PlayerDataManager.SaveProgress();
            PlayerDataManager.OnChangeData -= countChange;
            Assert.Equal(1, changes);

            PlayerDataManager.LoadProgress();
            // Reloading gives 4, so the energy unit spent before saving was kept.
            Assert.Equal(4, PlayerDataManager.GetCurrentTournamentUser().CurrentEnergy);

            // After RemoveSave, LoadProgress starts from an account with no tournament progress.
            PlayerDataManager.RemoveSave();
            PlayerDataManager.LoadProgress();
            Assert.Empty(PlayerDataManager.CurrentAccountModel.TournamentProgresses);
        }

        [Fact]
        public void AccountTravelsAsOneSaveString()
        {
            TestGame.Start(new DateTime(2026, 12, 13, 10, 0, 0));
            PlayerDataManager.GetCurrentAccount().AddAmountCurrency(Currency.MedalRed, 7);
            string save = PlayerDataManager.GetAccountSave();

            // Reloading drops the unsaved 7. SetAccountModel with the saved string brings it back,
            // and the empty string that follows leaves it unchanged.
            PlayerDataManager.LoadProgress();
            Assert.Equal(0, PlayerDataManager.GetCurrentAccount().GetCurrency(Currency.MedalRed));
            PlayerDataManager.SetAccountModel(save);
            PlayerDataManager.SetAccountModel("");

            Assert.Equal(7, PlayerDataManager.GetCurrentAccount().GetCurrency(Currency.MedalRed));
            // Non-ASCII text survives compression, and input that is not a compressed string
            // decompresses to an empty string.
            Assert.Equal("Сохранение ✓", PlayerDataManager.DecompressString(PlayerDataManager.CompressString("Сохранение ✓")));
            Assert.Equal("", PlayerDataManager.DecompressString("{}"));
        }

        [Fact]
        public void OldTournamentSaveIsCreditedAsMedalRed()
        {
            TestGame.Start(new DateTime(2026, 12, 13, 10, 0, 0));
            TournamentUserModel oldSave = new TournamentUserModel() { CurrencyTournament = 12 };

            // The old save's 12 tournament currency lands in the account file as MedalRed.
            PlayerDataManager.LoadString(PlayerDataManager.CompressString(JsonUtility.ToJson(oldSave)));

            Assert.Equal(12, PlayerDataManager.LoadAccountModel().GetCurrency(Currency.MedalRed));
        }

        [Fact]
        public void FightCounterOutlivesRemoveSave()
        {
            // The counter is still 3 after RemoveSave.
            PlayerDataManager.CurrentTournamentFight = 3;

            PlayerDataManager.RemoveSave();

            Assert.Equal(3, PlayerDataManager.CurrentTournamentFight);
        }
    }
}
