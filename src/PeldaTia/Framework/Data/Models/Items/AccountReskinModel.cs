/*
 * Holds one reskin chosen for an account: reskin type, cloth color value, character color, pattern
 * settings and a target id. The second constructor copies a shop entry's look and starts a fresh
 * pattern that carries only the shop's texture id. SetNewModel copies another account model's
 * values into this one.
 */
using System;
using TPC_Controller;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class AccountReskinModel
    {
        [SerializeField] private int reskinType;
        [SerializeField] private float clothColor;
        [SerializeField] private string characterColor;
        /// <summary>
        /// Defaults to -1 when the constructor is given no target.
        /// </summary>
        [SerializeField] private int targetId = -1;
        [SerializeField] private ReskinPatternProperty patternProperty = new ReskinPatternProperty();
        
        public AccountReskinModel() { }

        public AccountReskinModel(ReskinShopModel reskinShopModel, int targetId = -1)
        {
            ReskinType = reskinShopModel.ReskinType;
            ClothColor = reskinShopModel.ClothColor;
            PatternProperty = new ReskinPatternProperty(reskinShopModel.PatternTextureId);
            CharacterColor = reskinShopModel.CharacterColor;
            TargetId = targetId;
        }

        /// <summary>
        /// Stored as a "#RRGGBBAA" string, so red is written as "#FF0000FF". If the stored text
        /// fails to parse, the getter returns black.
        /// </summary>
        public Color CharacterColor
        {
            get { return ColorUtility.TryParseHtmlString(characterColor, out Color color) ? color :  Color.black; }
            set { characterColor = "#" + ColorUtility.ToHtmlStringRGBA(value); }
        }

        public float ClothColor
        {
            get { return clothColor; }
            set { clothColor = value; }
        }

        public ReskinType ReskinType
        {
            get { return (ReskinType) reskinType; }
            set { reskinType = (int) value; }
        }
        
        public ReskinPatternProperty PatternProperty
        {
            get { return patternProperty; }
            set { patternProperty = value; }
        }

        public int TargetId
        {
            get { return targetId; }
            set { targetId = value; }
        }

        public void SetNewModel(AccountReskinModel accountReskinModel)
        {
            ReskinType = accountReskinModel.ReskinType;
            ClothColor = accountReskinModel.ClothColor;
            // This assigns the same pattern object, so afterwards both models share it. A later
            // change to its position, angle or color shows in both.
            PatternProperty = accountReskinModel.PatternProperty;
            CharacterColor = accountReskinModel.CharacterColor;
            TargetId = accountReskinModel.TargetId;
        }
    }
}
