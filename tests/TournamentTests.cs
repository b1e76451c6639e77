/*
 * Tests the tournament rules in PlayerDataManager against a fixed server clock. The rules covered
 * are the open window, energy spending and timed recovery, opponent lists and bonus packs. Each
 * test calls TestGame.Start first. That gives it a fresh save folder, a clock pinned to the given
 * time and tournament 8 with a chosen start and duration. Some tests then check saved state by
 * reloading the account model rather than reading memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Game.Framework.Systems;
using PeldaTia.Framework.Data.Models.Items;
using PeldaTia.Framework.Data.Profiles.Items;
using PeldaTia.Framework.Data.Utilities;
using Xunit;

namespace Game.Tests
{
    public class TournamentTests
    {
        /// <summary>
        /// Times in these tests are measured from this instant, so durations in seconds can be
        /// asserted exactly.
        /// </summary>
        private static readonly DateTime Now = new DateTime(2026, 12, 13, 10, 0, 0);

        [Fact]
        public void TournamentIsOpenOnlyBetweenItsStartAndItsEnd()
        {
            // A negative value puts the start two hours ahead, so the tournament opens in 2 × 3600
            // = 7200 seconds.
            TestGame.Start(Now, startedHoursAgo: -2);
            Assert.False(PlayerDataManager.IsTournamentAvailable());
            Assert.Equal(7200, PlayerDataManager.NextTournamentWillStartIn());

            // Started 18 hours into a 24-hour run, so 6 × 3600 = 21600 seconds are left and no
            // wait remains.
            TestGame.Start(Now, startedHoursAgo: 18);
            Assert.True(PlayerDataManager.IsTournamentAvailable());
            Assert.Equal(21600, PlayerDataManager.AvailableTournamentTimeLeft(), 3);
            Assert.Equal(0, PlayerDataManager.NextTournamentWillStartIn());

            // At 25 hours ago, the 24-hour window closed an hour earlier.
            TestGame.Start(Now, startedHoursAgo: 25);
            Assert.False(PlayerDataManager.IsTournamentAvailable());
        }

        [Fact]
        public void NewProgressStartsWithFullEnergyAndTheDefaultCharacter()
        {
            TestGame.Start(Now);

            TournamentProgress progress = PlayerDataManager.GetCurrentTournamentUser();

            Assert.Equal(5, progress.CurrentEnergy);
            Assert.Equal(2, progress.CharacterProfile.Id);
            Assert.Same(progress, PlayerDataManager.GetProgressInCurrentTournament(PlayerDataManager.CurrentAccountModel));
            // Two reads must return one instance, so the settings profile is not rebuilt on each
            // access.
            Assert.Same(PlayerDataManager.AvailableTournament.TournamentSettingsProfile, PlayerDataManager.AvailableTournament.TournamentSettingsProfile);
        }

        [Fact]
        public void EnergyIsSpentAndAddedWithinItsLimit()
        {
            TestGame.Start(Now);

            // Spending 2 of 5 leaves 3, and the next unit is 1800 seconds away.
            PlayerDataManager.RemoveTournamentEnergyUser(2);
            Assert.Equal(3, PlayerDataManager.GetCurrentTournamentUser().CurrentEnergy);
            Assert.Equal(1800, PlayerDataManager.TimeLeftTournamentEnergy(), 3);

            // Adding 4 to 3 stops at the cap of 5, and the timer reads 0 at full energy.
            PlayerDataManager.AddTournamentEnergyUser(4);
            Assert.Equal(5, PlayerDataManager.GetCurrentTournamentUser().CurrentEnergy);
            Assert.Equal(0, PlayerDataManager.TimeLeftTournamentEnergy());

            // The true flag lets energy go past the cap to 7. Removing 9 from 7 stops at 0 rather
            // than going negative.
            PlayerDataManager.AddTournamentEnergyUser(2, true);
            Assert.Equal(7, PlayerDataManager.GetCurrentTournamentUser().CurrentEnergy);
            PlayerDataManager.RemoveTournamentEnergyUser(9);
            Assert.Equal(0, PlayerDataManager.GetCurrentTournamentUser().CurrentEnergy);
        }

        [Fact]
        public void CheckTimersRecoversWholeUnitsKeepsTheRestAndSaves()
        {
            DateTime now = Now;
            TestGame.Start(Now);
            // The lambda captures the local variable, so later assignments to now move the clock
            // between CheckTimers calls.
            PlayerDataManager.GetServerTime = () => now;
            PlayerDataManager.RemoveTournamentEnergyUser(3);

            // Twenty minutes is less than one 30-minute unit, so energy stays at 2.
            now = Now.AddMinutes(20);
            PlayerDataManager.CheckTimers();
            Assert.Equal(2, PlayerDataManager.GetCurrentTournamentUser().CurrentEnergy);

            // At 64.5 minutes two whole units (60 minutes) are gained, giving 4. The spare 4.5
            // minutes carry over, leaving 1500 seconds. The reload proves the result was saved.
            now = Now.AddMinutes(64.5);
            PlayerDataManager.CheckTimers();
            Assert.Equal(4, PlayerDataManager.LoadAccountModel().TournamentProgresses[0].CurrentEnergy);
            Assert.Equal(1500, PlayerDataManager.TimeLeftTournamentEnergy(), 3);

            // Five hours would give ten units, but energy stops at the cap of 5.
            now = Now.AddHours(5);
            PlayerDataManager.CheckTimers();
            Assert.Equal(5, PlayerDataManager.GetCurrentTournamentUser().CurrentEnergy);
        }

        [Fact]
        public void OpponentsAreTheFiveStoredElseFiveGenerated()
        {
            TestGame.Start(Now);
            List<TournamentProgress> opponents = null;
            // With an empty stored list, five opponents are generated. Each has character 2 and a
            // "Gladiator#" name.
            PlayerDataManager.SetEnemyTournamentUser(new List<TournamentProgress>());

            PlayerDataManager.GetCurrentTournamentEnemy(list => opponents = list);
            Assert.Equal(5, opponents.Count);
            Assert.All(opponents, opponent => Assert.Equal(2, opponent.CharacterProfile.Id));
            Assert.All(opponents, opponent => Assert.StartsWith("Gladiator#", opponent.DisplayName));

            List<TournamentProgress> stored = Enumerable.Range(0, 5).Select(i => new TournamentProgress() { DisplayName = "Rival" + i }).ToList();
            PlayerDataManager.SetEnemyTournamentUser(stored);
            // Clearing the caller's list after storing shows the manager keeps its own entries,
            // returned in the same order.
            stored.Clear();
            PlayerDataManager.GetCurrentTournamentEnemy(list => opponents = list);
            Assert.Equal(new[] { "Rival0", "Rival1", "Rival2", "Rival3", "Rival4" }, opponents.Select(opponent => opponent.DisplayName));
        }

        [Fact]
        public void BonusesAddUpForTheirTargetAndStat()
        {
            TestGame.Start(Now);
            // The generated pack has ids 10, 11 and 12 in any order. Asking for 4 still yields 3.
            List<TournamentBonusProfile> bonuses = PlayerDataManager.GenerateTournamentBonus();
            Assert.Equal(new[] { 10, 11, 12 }, bonuses.Select(bonus => bonus.Id).OrderBy(id => id));
            Assert.Equal(3, PlayerDataManager.GenerateTournamentBonus(4).Count);
            TournamentProgress progress = PlayerDataManager.GetCurrentTournamentUser();

            // Console output is captured while the bonuses are added. The writer is restored
            // before any assert can fail.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            bonuses.ForEach(progress.AddTournamentBonus);
            Console.SetOut(console);

            Assert.Contains("tournament_bonus_strength", output.ToString());
            // The player's strength bonuses sum to 0.3, checked to five decimals, and none apply
            // to the enemy.
            Assert.Equal(0.3f, progress.GetBonusAmount(TargetType.Player, StatType.Strength), 5);
            Assert.Equal(0f, progress.GetBonusAmount(TargetType.Enemy, StatType.Strength));
            progress.ClearAllTournamentBonus();
            Assert.Equal(0f, progress.GetBonusAmount(TargetType.Player, StatType.Strength));

            progress.SetLastBonusPack(bonuses);
            // Removing one of the three pack entries leaves two.
            progress.RemoveBonusFromLastPack(bonuses[0]);
            Assert.Equal(2, progress.LastBonusPackProfiles.Count);
            progress.ClearLastBonusPack();
            Assert.Empty(progress.LastBonusPackProfiles);

            // The reload shows that AddBonus raised CountTakeBonusPack to 1 and saved it.
            PlayerDataManager.AddBonus();
            Assert.Equal(1, PlayerDataManager.LoadAccountModel().TournamentProgresses[0].CountTakeBonusPack);
        }
    }
}
