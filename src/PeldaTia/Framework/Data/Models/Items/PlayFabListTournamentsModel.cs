/*
 * Serializable container for a list of available tournaments, which starts as an empty list.
 */
using System;
using System.Collections.Generic;
using PeldaTia.Framework.Data.Utilities;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class PlayFabListTournamentsModel
    {
        [SerializeField] private List<AvailableTournamentModel> tournaments = new List<AvailableTournamentModel>();

        public PlayFabListTournamentsModel()
        {
            
        }

        public List<AvailableTournamentModel> Tournaments
        {
            get { return tournaments; }
            // The setter accepts any list, including null, and replaces the list created by the
            // field initializer.
            set { tournaments = value; }
        }
    }
}
