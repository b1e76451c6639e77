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
    }
}
