/*
 * A tournament's profile asset, found by id like the others, holding the settings model with its
 * energy values, character id and bonus ids.
 */
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles.Items
{
    public class TournamentSettingsProfile : EntityProfile
    {
        [SerializeField] private TournamentSettingsModel tournamentSettingsModel = new TournamentSettingsModel();

        public TournamentSettingsModel TournamentSettingsModel
        {
            get { return tournamentSettingsModel; }
        }
    }
}
