using System;
using System.Globalization;
using System.IO;
using Game.Framework.Systems;
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public static class TestGame
    {
        /// <summary>
        /// Points the saves at a new temp folder, so each test starts from no files.
        /// </summary>
        public static void NewSaveFolder()
        {
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString()));
        }

        /// <summary>
        /// A new game with no saves, at the given server time, in tournament 8 as the server sends it.
        /// </summary>
        public static void Start(DateTime now, double startedHoursAgo = 1, int durationHours = 24)
        {
            NewSaveFolder();
            PlayerDataManager.GetServerTime = () => now;
            PlayerDataManager.LoadProgress();
            string start = now.AddHours(-startedHoursAgo).ToString(CultureInfo.InvariantCulture);
            PlayerDataManager.SetAvailableTournament(JsonUtility.FromJson<PlayFabListTournamentsModel>(
                "{\"tournaments\":[{\"tournamentId\":8,\"startDateTime\":\"" + start + "\",\"durationHours\":" + durationHours + ",\"tournamentIndex\":1}]}"));
        }
    }
}
