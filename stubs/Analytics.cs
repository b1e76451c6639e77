// Stand-in for the Unity analytics service: prints each custom event instead of sending it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine("Analytics event: " + customEventName + (eventData == null ? "" : " " + string.Join(", ", eventData)));
        }
    }
}
