/*
 * Checks that PlayerInfoSystem keeps the name, level, experience, head skins and level reward
 * states when a second GameController loads them. It also checks that added experience walks the
 * level rows, giving one analytics event per level gained.
 */
using GameAnalyticsSDK;
using UnityEngine;
using Xunit;

public class PlayerProfileTests : GameTest
{
    [Fact]
    public void NameLevelSkinsAndRewardsAreKeptAcrossRuns()
    {
        new GameObject("GameController").AddComponent<GameController>();
        PlayerInfoSystem p = PlayerInfoSystem.Instance;
        string name = PlayerInfoSystem.MyName.Value;
        // The generated name is the prefix followed by three digits from 0 to 8.
        Assert.Matches("^Tankr_[0-8]{3}$", name);
        // 150 exp from level 1 gives level 2 with 50 left, so the first level needs 100.
        PlayerInfoSystem.AddplayerExp(150);
        p.UnLockHeadSkin(10002);
        GameEvent.eventUpdateLevelRewardItemState.Invoke(2, ItemState.CanGet);
        new GameObject("GameController").AddComponent<GameController>();
        Assert.Equal(name, PlayerInfoSystem.MyName.Value);
        Assert.Equal(2, PlayerInfoSystem.playerLevel.Value);
        Assert.Equal(50, PlayerInfoSystem.playerCurrentLevelExp.Value);
        Assert.False(p.headSkinState[10002]);
        Assert.Equal((int)ItemState.CanGet, p.itemStateDic[2]);
    }

    [Theory]
    [InlineData(99, 1, 99, "")]
    [InlineData(650, 4, 50, "UpLevel:2 UpLevel:3 UpLevel:4")]
    public void LevelWalksTheLevelExpRowsWithOneEventPerLevelGained(int exp, int level, int current, string events)
    {
        // No GameController is made in this case; Init alone prepares the profile before
        // experience is added.
        PlayerInfoSystem.Instance.Init();
        PlayerInfoSystem.AddplayerExp(exp);
        Assert.Equal(level, PlayerInfoSystem.playerLevel.Value);
        Assert.Equal(current, PlayerInfoSystem.playerCurrentLevelExp.Value);
        Assert.Equal(events, string.Join(" ", GameAnalytics.events));
    }
}
