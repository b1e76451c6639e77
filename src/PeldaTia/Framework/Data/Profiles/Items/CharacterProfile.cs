/*
 * A profile asset, found by its id, that holds one CharacterModel created with the asset and
 * exposed read-only.
 */
using PeldaTia.Framework.Data.Models.Items;
using UnityEngine;

namespace PeldaTia.Framework.Data.Profiles.Items
{
    public class CharacterProfile : EntityProfile
    {
        [SerializeField] private CharacterModel characterModel = new CharacterModel();

        public CharacterModel CharacterModel
        {
            get { return characterModel; }
        }
    }
}
