/*
 * ScriptableObject singleton that holds an array of pattern textures.
 */
using UnityEngine;

namespace TPC_Controller
{
    public class PatternTexureAsset : ScriptableObject
    {
        [SerializeField]
        Texture[] patternTextures = new Texture[0];
        
        private static PatternTexureAsset instance = null;

        public static PatternTexureAsset Instance
        {
            get
            {
                if (instance == null)
                {
                    // Loaded once from a Resources asset and cached; if none is found, an empty
                    // instance with zero textures is created, so Instance does not return null.
                    instance = Resources.Load<PatternTexureAsset>("PatternTextureAsset");
                    if (instance == null)
                    {
                        instance = CreateInstance<PatternTexureAsset>();
                    }
                }

                return instance;
            }
        }

        public Texture[] PatternTextures
        {
            get
            {
                return patternTextures;
            }
        }
    }
}
