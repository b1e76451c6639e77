/*
 * Defines one tournament bonus: which target and stat it applies to, how much it adds (1 by
 * default) and an optional analytics message. TournamentProgress sums Amount over the bonuses that
 * match a target and stat. When such a bonus is added, TournamentProgress sends MessageAnalytics
 * as an event if the message is not empty.
 */
using System;
using PeldaTia.Framework.Data.Utilities;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class TournamentBonusModel
    {
        [SerializeField] private TargetType targetType;
        [SerializeField] private StatType statType;
        [SerializeField] private float amount = 1;
        [SerializeField] private string messageAnalytics;
        
        public TournamentBonusModel()
        {
            InitModel();
        }

        public TargetType TargetType
        {
            get { return targetType; }
            set { targetType = value; }
        }

        public StatType StatType
        {
            get { return statType; }
            set { statType = value; }
        }

        public float Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        public string MessageAnalytics
        {
            get { return messageAnalytics; }
            set { messageAnalytics = value; }
        }

        public void InitModel()
        {
            
        }
    }
}
