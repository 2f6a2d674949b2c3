using GameAnalyticsSDK;

/// <summary>
/// Sends the steps of the player's path through the menus to analytics.
/// </summary>
public class FlowAnalytics : Singleton<FlowAnalytics>
{
    FlowAnalytics() { }

    public void GA_EVENT_GAME_FLOW(string step)
    {
        GameAnalytics.NewDesignEvent("GameFlow:" + step);
    }
}
