/*
 * A bonus profile asset. TournamentSettingsModel resolves its id through EntityProfilesDb and
 * skips ids that are not bonus profiles.
 */
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles.Items
{
    public class TournamentBonusProfile : EntityProfile
    {
        [SerializeField] private TournamentBonusModel tournamentBonusModel = new TournamentBonusModel();

        public TournamentBonusModel TournamentBonusModel
        {
            get { return tournamentBonusModel; }
        }
    }
}
