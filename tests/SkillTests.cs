/*
 * Runs active skills in a quiet battle by pressing and releasing K, counting frames to check
 * durations, the cooldown and the charge distance. Release holds the key for one frame and lets it
 * go on the next, so each use spends two frames of the count.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The active skill on the K key (released = used), as SkillInputSystem and the charge systems run
/// it.
/// </summary>
public class SkillTests : GameTest
{
    static void Release()
    {
        Input.SetKey(KeyCode.K, true);
        Host.Frame();
        Input.SetKey(KeyCode.K, false);
        Host.Frame();
    }

    [Fact]
    public void SpeedUpIsAddedOnceRemovedOnceAndTheCooldownBlocksReuse()
    {
        GameEntity p = StartQuietBattle();
        GiveSkill(p, SkillTypeEnum.SpeedUp);
        Release();
        // SpeedUp adds 3 to extraSpeed, holds for 58 more frames and is gone on the next.
        Assert.Equal(3f, p.extraSpeed.extraSpeed);
        Host.Run(58);
        Assert.Equal(3f, p.extraSpeed.extraSpeed);
        Host.Frame();
        Assert.Equal(0f, p.extraSpeed.extraSpeed);
        // Used during the cooldown it has no effect; after 87 more frames it works again.
        Release();
        Host.Run(20);
        Assert.Equal(0f, p.extraSpeed.extraSpeed);
        Host.Run(67);
        Release();
        Assert.Equal(3f, p.extraSpeed.extraSpeed);
    }

    [Fact]
    public void ShieldEndsAfterItsTimeAndChargeMovesTheTankItsDistance()
    {
        GameEntity p = StartQuietBattle();
        GiveSkill(p, SkillTypeEnum.Shield);
        Release();
        // Shield sets damDown to 0.5 for close to 90 frames after release.
        Assert.Equal(0.5f, p.damDown.value);
        Host.Run(88);
        Assert.True(p.hasDamDown);
        Host.Run(2);
        Assert.False(p.hasDamDown);
        GiveSkill(p, SkillTypeEnum.Charge);
        Vector3 from = p.position.position;
        Release();
        Assert.True(p.hasCharging);
        Host.Run(20);
        // Charge is expected to cover 5.5 to 6 units in 20 frames and then end.
        Assert.InRange(Vector3.Distance(from, p.position.position), 5.5f, 6f);
        Assert.False(p.hasCharging);
    }

    [Theory]
    [InlineData(SkillTypeEnum.SpeedUp, 3, 66)]
    [InlineData(SkillTypeEnum.Shield, 2, 93)]
    public void AnEffectLastsItsLevelsTime(SkillTypeEnum type, int level, int frames)
    {
        GameEntity p = StartQuietBattle();
        GiveSkill(p, type).ReplaceLevel(level);
        Release();
        // Ends as one more than the number of checks on which the effect was still present.
        int lasted = 1;
        for (; type == SkillTypeEnum.SpeedUp ? p.isSpeedUpEffect : p.hasDamDown; lasted++)
            Host.Frame();
        Assert.Equal(frames, lasted);
    }
}
