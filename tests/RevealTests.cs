using UnityEngine;
using Xunit;

/// <summary>
/// A tank that hits the player from grass is drawn for the configured time, then hidden again.
/// </summary>
public class RevealTests : GameTest
{
    [Fact]
    public void AnAttackerInGrassIsDrawnForTheRevealTimeThenHidden()
    {
        GameEntity p = StartQuietBattle();
        p.ReplacePosition(new Vector3(-10, 0, 4));
        p.isInvincible = false;
        GameEntity a = AddTank(2, new Vector3(-10, 0, 10));
        a.ReplaceSkillType(SkillTypeEnum.SpeedUp);
        Assert.False(a.render.value);
        a.ReplaceLockFire(true, p.position.position);
        for (int f = 0; !p.hasHurtByWho; f++)
        {
            Assert.True(f < 60);
            Host.Frame();
        }
        Host.Frame();
        Assert.True(a.render.value);
        Host.Run(58);
        Assert.True(a.render.value);
        Host.Run(3);
        Assert.False(a.render.value);
    }
}
