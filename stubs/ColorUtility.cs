// Stand-in for the Unity engine's ColorUtility: colours as "#RRGGBB" or "#RRGGBBAA" text.
using System;
using System.Globalization;

namespace UnityEngine
{
    public static class ColorUtility
    {
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color();
            // This stub accepts only #RRGGBB and #RRGGBBAA. Unity also accepts #RGB, #RGBA and
            // colour names such as red.
            if (htmlString == null || htmlString.Length != 7 && htmlString.Length != 9 || htmlString[0] != '#')
            {
                return false;
            }
            float[] channels = { 0f, 0f, 0f, 1f };
            for (int i = 0; i < (htmlString.Length - 1) / 2; i++)
            {
                if (!byte.TryParse(htmlString.AsSpan(1 + i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out byte value))
                {
                    return false;
                }
                channels[i] = value / 255f;
            }
            color = new Color(channels[0], channels[1], channels[2], channels[3]);
            return true;
        }

        public static string ToHtmlStringRGBA(Color color)
        {
            return $"{ToByte(color.r):X2}{ToByte(color.g):X2}{ToByte(color.b):X2}{ToByte(color.a):X2}";
        }

        private static byte ToByte(float channel)
        {
            return (byte) Math.Round(Math.Clamp(channel, 0f, 1f) * 255f);
        }
    }
}
