/*
 * Describes how a pattern texture is laid over a reskin: offset, scale, rotation, color and which
 * texture to use. The position and angle setters clamp their input. PatternTexture resolves the
 * texture id against the shared pattern texture asset.
 */
using System;
using TPC_Controller;
using UnityEngine;

namespace PeldaTia.Framework.Data.Models.Items
{
    [Serializable]
    public class ReskinPatternProperty
    {
        [SerializeField] private float scale = 0;
        [SerializeField] private float angle = 0;
        [SerializeField] private float positionX = 0;
        [SerializeField] private float positionY = 0;
        [SerializeField] private string patternColor;
        [SerializeField] private int patternTextureId = -1;

        public ReskinPatternProperty(){}
        
        public ReskinPatternProperty(int patternTextureId)
        {
            this.patternTextureId = patternTextureId;
        }

        /// <summary>
        /// Clamped to [-0.5, 0.5], so 0.8 is stored as 0.5. Values that serialization writes
        /// straight into the field are not clamped.
        /// </summary>
        public float PositionX
        {
            get { return positionX; }
            set { positionX = Mathf.Clamp(value, -0.5f, 0.5f); }
        }
        
        public float PositionY
        {
            get { return positionY; }
            set { positionY = Mathf.Clamp(value, -0.5f, 0.5f); }
        }

        public Vector2 Position
        {
            get { return new Vector2(positionX, positionY); }
            set
            {
                positionX = Mathf.Clamp(value.x, -0.5f, 0.5f);
                positionY = Mathf.Clamp(value.y, -0.5f, 0.5f);
            }
        }
        
        /// <summary>
        /// Unlike position and angle, scale is stored unclamped and defaults to 0.
        /// </summary>
        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        /// <summary>
        /// Clamped to [-π, π], so 4 is stored as about 3.1416.
        /// </summary>
        public float Angle
        {
            get { return angle; }
            set { angle = Mathf.Clamp(value, -Mathf.PI, Mathf.PI); }
        }

        /// <summary>
        /// Uses the same "#RRGGBBAA" string storage as the reskin models, and text that fails to
        /// parse reads as black.
        /// </summary>
        public Color PatternColor
        {
            get { return ColorUtility.TryParseHtmlString(patternColor, out Color color) ? color : Color.black; }
            set { patternColor = "#" + ColorUtility.ToHtmlStringRGBA(value); }
        }

        public int PatternTextureId
        {
            get { return patternTextureId; }
            set { patternTextureId = value; }
        }

        /// <summary>
        /// The default id -1, or any id past the end of the texture array, gives null instead of
        /// throwing.
        /// </summary>
        public Texture PatternTexture => patternTextureId < 0 || patternTextureId >= PatternTexureAsset.Instance.PatternTextures.Length ? null : PatternTexureAsset.Instance.PatternTextures[patternTextureId];
    }
}
