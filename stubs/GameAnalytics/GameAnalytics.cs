// Stand-in for the GameAnalytics SDK (GameAnalyticsSDK); not the SDK: events are recorded, not sent.
using System.Collections.Generic;

namespace GameAnalyticsSDK;

/// Each event as "name" or "name:value".
public static class GameAnalytics
{
    public static readonly List<string> events = new();

    public static void NewDesignEvent(string eventName) => events.Add(eventName);
}
