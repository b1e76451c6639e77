/*
 * Describes a reskin offered for sale: the look it gives (type, cloth color, character color,
 * pattern texture) and its price in a given currency. AccountReskinModel's constructor copies the
 * look fields from it.
 */
using System;
using TPC_Controller;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class ReskinShopModel
    {
        [SerializeField] private int reskinType;
        /// <summary>
        /// Defaults to 0, not -1 as in ReskinPatternProperty. An unset shop entry therefore
        /// resolves to the first pattern texture whenever the array is not empty.
        /// </summary>
        [SerializeField] private int patternTextureId;
        [SerializeField] private float clothColor;
        [SerializeField] private string characterColor;
        /// <summary>
        /// The currency is kept as an int and cast to the enum in the Currency property.
        /// </summary>
        [SerializeField] private int currency;
        [SerializeField] private int price;

        public ReskinShopModel()
        {
            InitModel();
        }

        public Color CharacterColor
        {
            // Text that fails to parse, such as a value never set, reads as black.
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

        public int PatternTextureId
        {
            get { return patternTextureId; }
            set { patternTextureId = value; }
        }

        public Texture PatternTexture => patternTextureId < 0 || patternTextureId >= PatternTexureAsset.Instance.PatternTextures.Length ? null : PatternTexureAsset.Instance.PatternTextures[patternTextureId];

        public Currency Currency
        {
            get { return (Currency) currency; }
            set { currency = (int) value; }
        }

        public int Price
        {
            get { return price; }
            set { price = value; }
        }

        public void InitModel()
        {
            
        }
    }
}
