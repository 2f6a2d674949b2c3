using GameAnalyticsSDK;

/// <summary>
/// Sends button clicks to analytics.
/// </summary>
public static class GA_Ctrl
{
    public static void clickset()
    {
        GameAnalytics.NewDesignEvent("Click:Set");
    }
}
