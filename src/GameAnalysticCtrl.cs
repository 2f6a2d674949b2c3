/*
 * Sends each menu or progress action as one GameAnalytics design event. The parts of an event's
 * name are joined with colons, so GA_UpgradeSkill("Shield", "2") sends "UpgradeSkill:Shield:2".
 */
using GameAnalyticsSDK;

/// <summary>
/// Sends the menu and progress events to analytics.
/// </summary>
public class GameAnalysticCtrl : Singleton<GameAnalysticCtrl>
{
    GameAnalysticCtrl() { }

    public void GA_NoAd()
    {
        GameAnalytics.NewDesignEvent("NoAd");
    }

    public void GA_SetBt(string button)
    {
        GameAnalytics.NewDesignEvent("Set:" + button);
    }

    public void GA_UpLevel(int level)
    {
        // The level is written as a decimal number, so level 3 sends "UpLevel:3".
        GameAnalytics.NewDesignEvent("UpLevel:" + level);
    }

    public void GA_Skill()
    {
        GameAnalytics.NewDesignEvent("Skill");
    }

    public void GA_UpgradeSkill(string skill, string level)
    {
        GameAnalytics.NewDesignEvent("UpgradeSkill:" + skill + ":" + level);
    }
}
