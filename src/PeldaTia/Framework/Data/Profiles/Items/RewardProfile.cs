/*
 * A profile asset holding one RewardModel, which lists the currencies and items it grants.
 */
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles.Items
{
    public class RewardProfile : EntityProfile
    {
        [SerializeField] private RewardModel rewardModel = new RewardModel();

        public RewardModel RewardModel
        {
            get { return rewardModel; }
        }
    }
}
