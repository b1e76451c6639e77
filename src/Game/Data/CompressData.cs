using System;

namespace Game.Data
{
    /// <summary>
    /// The wrapper that a compressed save is written in.
    /// </summary>
    public class CompressData
    {
        [Serializable]
        public class CompressJson
        {
            /// <summary>
            /// The compressed JSON, Base64-encoded.
            /// </summary>
            public string JsonData;
        }
    }
}
