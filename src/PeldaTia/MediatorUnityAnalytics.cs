using System.Collections.Generic;
using UnityEngine.Analytics;

namespace PeldaTia
{
    /// <summary>
    /// Sends the game's analytics events to Unity Analytics.
    /// </summary>
    public static class MediatorUnityAnalytics
    {
        public static void SendEvent(string eventName, Dictionary<string, object> eventData)
        {
            Analytics.CustomEvent(eventName, eventData);
        }
    }
}
