// The engine's and the game server's part, and no more: starts the data layer as the engine would,
// hands it the server's time and tournament list, spends one energy and saves.
using System;
using System.Globalization;
using Game.Framework.Systems;
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;

PlayerDataManager.LoadProgress();
PlayerDataManager.GetServerTime = () => DateTime.UtcNow;

string startDateTime = PlayerDataManager.ServerTime.AddHours(-1).ToString(CultureInfo.InvariantCulture);
string tournamentsJson = "{\"tournaments\":[{\"tournamentId\":8,\"startDateTime\":\"" + startDateTime + "\",\"durationHours\":24,\"tournamentIndex\":1}]}";
PlayerDataManager.SetAvailableTournament(JsonUtility.FromJson<PlayFabListTournamentsModel>(tournamentsJson));

PlayerDataManager.RemoveTournamentEnergyUser();
PlayerDataManager.SaveProgress();

Console.WriteLine("Energy: " + PlayerDataManager.GetCurrentTournamentUser().CurrentEnergy);
Console.WriteLine("Seconds until the next energy unit: " + Math.Round(PlayerDataManager.TimeLeftTournamentEnergy()));
Console.WriteLine("Seconds left in the tournament: " + Math.Round(PlayerDataManager.AvailableTournamentTimeLeft()));
