using System;
using UnityEngine;

namespace Game.Data
{
    /// <summary>
    /// The tournament user's save, kept beside the account in TournamentUser.bin.
    /// </summary>
    [Serializable]
    public class TournamentUserModel
    {
        [SerializeField] private int currencyTournament;

        public int CurrencyTournament
        {
            get { return currencyTournament; }
            set { currencyTournament = value; }
        }
    }
}
