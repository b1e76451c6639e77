using Game.Framework.Systems;
using PeldaTia;
using PeldaTia.Framework.Data.Models.Items;
using PeldaTia.Framework.Data.Profiles.Items;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ProfileTests
    {
        [Fact]
        public void ProfilesComeFromTheDatabaseAsCopies()
        {
            PlayerDataManager.SetAvailableTournament(JsonUtility.FromJson<PlayFabListTournamentsModel>("{\"tournaments\":[{\"tournamentId\":-1}]}"));

            CharacterProfile player = PlayerDataManager.GetProfileMainPlayer();
            player.CharacterModel.Level = 99;
            TournamentSettingsModel tournament = PlayerDataManager.GetProfileTournament().TournamentSettingsModel;

            Assert.Equal(1, PlayerDataManager.GetProfileMainPlayer().Id);
            Assert.Equal(1, PlayerDataManager.GetProfileMainPlayer().CharacterModel.Level);
            Assert.Equal(2, PlayerDataManager.GetProfileEnemyCharacter().Id);
            Assert.Equal(8, PlayerDataManager.GetProfileTournament().Id);
            Assert.Equal(2, tournament.DefaultTournamentCharacterProfile.Id);
            Assert.Equal(new[] { 10, 11, 12 }, tournament.TournamentBonusesProfiles.ConvertAll(bonus => bonus.Id));
            Assert.Equal(19, PlayerDataManager.GetTestReward().Id);
            Assert.NotSame(PlayerDataManager.GetTestReward(), PlayerDataManager.GetTestReward());
            Assert.Equal(20, PlayerDataManager.GetCurrencyProfile(Currency.MedalRed).Id);
        }
    }
}
