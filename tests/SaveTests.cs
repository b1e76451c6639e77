using System;
using Game.Framework.Systems;
using PeldaTia;
using PeldaTia.Framework.Data.Models.Items;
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
            TestGame.Start(new DateTime(2026, 12, 13, 10, 0, 0));
            PlayerDataManager.RemoveTournamentEnergyUser();
            PlayerDataManager.SaveProgress();

            PlayerDataManager.LoadProgress();
            Assert.Equal(4, PlayerDataManager.GetCurrentTournamentUser().CurrentEnergy);

            PlayerDataManager.RemoveSave();
            PlayerDataManager.LoadProgress();
            Assert.Empty(PlayerDataManager.CurrentAccountModel.TournamentProgresses);
        }
    }
}
