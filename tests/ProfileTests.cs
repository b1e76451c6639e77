/*
 * Checks the profiles PlayerDataManager hands out. They carry the expected ids, and an edit to a
 * returned profile does not reach the next call. It also checks how character gear, stats and
 * reward contents resolve from ids.
 */
using System;
using System.Linq;
using Game.Framework.Systems;
using PeldaTia;
using PeldaTia.Framework.Data.Models.Items;
using PeldaTia.Framework.Data.Profiles.Items;
using PeldaTia.Framework.Data.Utilities;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ProfileTests
    {
        [Fact]
        public void ProfilesComeFromTheDatabaseAsCopies()
        {
            // The tournament list is set to id -1, yet GetProfileTournament below still returns
            // profile 8.
            PlayerDataManager.SetAvailableTournament(JsonUtility.FromJson<PlayFabListTournamentsModel>("{\"tournaments\":[{\"tournamentId\":-1}]}"));

            CharacterProfile player = PlayerDataManager.GetProfileMainPlayer();
            // Level 99 set on this copy is not seen by the next GetProfileMainPlayer call, which
            // still reports level 1.
            player.CharacterModel.Level = 99;
            TournamentSettingsModel tournament = PlayerDataManager.GetProfileTournament().TournamentSettingsModel;

            Assert.Equal(1, PlayerDataManager.GetProfileMainPlayer().Id);
            Assert.Equal(1, PlayerDataManager.GetProfileMainPlayer().CharacterModel.Level);
            Assert.Equal(2, PlayerDataManager.GetProfileEnemyCharacter().Id);
            Assert.Equal(8, PlayerDataManager.GetProfileTournament().Id);
            Assert.Equal(2, tournament.DefaultTournamentCharacterProfile.Id);
            // Bonuses come back in the order of their saved ids.
            Assert.Equal(new[] { 10, 11, 12 }, tournament.TournamentBonusesProfiles.ConvertAll(bonus => bonus.Id));
            Assert.Equal(19, PlayerDataManager.GetTestReward().Id);
            // Each call returns a new reward object.
            Assert.NotSame(PlayerDataManager.GetTestReward(), PlayerDataManager.GetTestReward());
            Assert.Equal(20, PlayerDataManager.GetCurrencyProfile(Currency.MedalRed).Id);
        }

        [Fact]
        public void CharacterGearIsLookedUpByIdAndStatsByType()
        {
            CharacterModel player = PlayerDataManager.GetProfileMainPlayer().CharacterModel;

            Assert.Equal(3, player.OneHandWeaponProfile.Id);
            Assert.Equal(4, player.ShieldProfile.Id);
            Assert.Null(player.TwoHandWeaponProfile);
            Assert.Equal(5, player.ClothesProfile.Id);
            // Clearing the shield profile sets ShieldId to -1.
            player.ShieldProfile = null;
            Assert.Equal(-1, player.ShieldId);

            // Strength reads 10 and Defense reads 0, while a value outside the enum throws.
            Assert.Equal(10f, player.GetStatAmount(StatType.Strength));
            Assert.Equal(0f, player.GetStatAmount(StatType.Defense));
            Assert.Throws<ArgumentOutOfRangeException>(() => player.GetStatAmount((StatType) 99));
        }

        [Fact]
        public void RewardHoldsCurrenciesAndItems()
        {
            RewardModel reward = PlayerDataManager.GetTestReward().RewardModel;

            // Adding 5 to the existing MedalRed entry makes it 55 in that same entry, not a second
            // one.
            reward.AddAmountCurrency(Currency.MedalRed, 5);
            Assert.Equal(55, Assert.Single(reward.CurrencyReward).Amount);
            Assert.Equal(3, Assert.Single(reward.ItemProfiles).Id);

            reward.AddItem(5);
            Assert.Equal(new[] { 3, 5 }, reward.ItemProfiles.Select(item => item.Id));
            // The out-of-range RemoveItemAt(7) changes nothing and does not throw.
            reward.RemoveItemAt(0);
            reward.RemoveItemAt(7);
            Assert.Equal(5, Assert.Single(reward.ItemProfiles).Id);
            reward.RemoveCurrencyAt(0);
            Assert.Empty(reward.CurrencyReward);
        }
    }
}
