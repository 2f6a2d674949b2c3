using UnityEngine;
using Xunit;

/// <summary>
/// A tank that dies comes back with its attack and crit raised for a while.
/// </summary>
public class ReviveTests : GameTest
{
    [Fact]
    public void ReviveRaisesAttackAndCritThenTakesThemBack()
    {
        GameEntity p = StartQuietBattle();
        p.ReplaceCrit(0.5f);
        p.ReplaceCurrentHealth(0);
        Host.Run(2);
        Assert.Equal(24f, p.attack.attack, 4);
        Assert.Equal(0.6f, p.crit.crit, 4);
        Host.Run(148);
        Assert.Equal(24f, p.attack.attack, 4);
        Host.Frame();
        Assert.Equal(20f, p.attack.attack, 4);
        Assert.Equal(0.5f, p.crit.crit, 4);
        Assert.False(p.hasRevive);
    }
}
