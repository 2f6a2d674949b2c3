/*
 * Exercises damage, healing, scoring and level gains on tank entities. Entity a is the one
 * StartQuietBattle returns, and t is a tank added at (100, 0, 30) that starts at 100 health.
 * Results are read from components right after a hit or after Host frames.
 */
using UnityEngine;
using Xunit;

public class DamageTests : GameTest
{
    GameEntity a, t;

    void Pair()
    {
        a = StartQuietBattle();
        t = AddTank(7, new Vector3(100, 0, 30));
        // Cleared so the first hit lands; InvincibleTakesNoneAndAShieldScales turns it back on.
        t.isInvincible = false;
    }

    static float Hp(GameEntity e)
    {
        return e.currentHealth.currentHealth;
    }

    [Fact]
    public void HitLowersHealthCreditsTheAttackerAndAKillRespawnsAndScores()
    {
        Pair();
        Hit(a, t, 30);
        Assert.Equal(70f, Hp(t));
        Assert.Equal(30f, a.outputCount.value);
        Assert.Equal(a.iD.ID, t.hurtByWho.id);
        // 100 is more than the 70 left, so this kill respawns t at full health and gives a 10
        // points.
        Hit(a, t, 100);
        Assert.Equal(100f, Hp(t));
        Assert.True(t.isInvincible && t.hasRevive);
        Assert.Equal(10, a.score.score);
    }

    [Fact]
    public void InvincibleTakesNoneAndAShieldScales()
    {
        Pair();
        t.isInvincible = true;
        Hit(a, t, 40);
        Assert.Equal(100f, Hp(t));
        Assert.Equal(0f, a.outputCount.value);
        Assert.False(t.hasHurtByWho);
        t.isInvincible = false;
        // The hit is halved: 40 × 0.5 = 20, which leaves health at 80 and output at 20.
        t.AddDamDown(0.5f);
        Hit(a, t, 40);
        Assert.Equal(80f, Hp(t));
        Assert.Equal(20f, a.outputCount.value);
    }

    [Fact]
    public void ThornsScaleTheHitAndSendXBack()
    {
        Pair();
        t.AddBramblesPropSkill(0.3f, 0.5f, 300, true);
        // The asserted values match t losing 40 × 0.5 = 20 and a losing 40 × 0.3 = 12.
        Hit(a, t, 40);
        Assert.Equal(80f, Hp(t));
        Assert.Equal(88f, Hp(a));
    }

    [Fact]
    public void TwoHitsInOneFrameBothLandAndBothAttackersAreCredited()
    {
        Pair();
        GameEntity b = AddTank(8, new Vector3(100, 0, 60));
        // Both queued hits resolve in a single Host.Frame: 100 − 20 − 20 = 60.
        QueueHit(a, t, 20);
        QueueHit(b, t, 20);
        Host.Frame();
        Assert.Equal(60f, Hp(t));
        Assert.Equal(new[] { 20f, 20f }, new[] { a.outputCount.value, b.outputCount.value });
    }

    [Fact]
    public void TwoHealPickupsInOneFrameBothHealOnce()
    {
        Pair();
        t.ReplaceCurrentHealth(45f);
        foreach (PropType type in new[] { PropType.Blood, PropType.Health })
        {
            GameEntity prop = game.CreateEntity();
            prop.AddProp(type);
            prop.AddPosition(t.position.position);
        }
        Host.Run(5);
        Assert.Equal(95f, Hp(t));
    }

    [Fact]
    public void ASecondKillWithinTheDoubleKillTimeScoresDouble()
    {
        Pair();
        Hit(a, t, 100);
        Assert.Equal(10, a.score.score);
        // The respawn set isInvincible, so it is cleared again. The second kill then adds 20
        // points, giving 10 + 20 = 30.
        t.isInvincible = false;
        Hit(a, t, 100);
        Assert.Equal(30, a.score.score);
    }

    [Fact]
    public void ALevelGainedRaisesAttackCritAndHealth()
    {
        Pair();
        t.ReplaceLevel(3);
        Host.Frame();
        Assert.Equal(new[] { 24f, 24f, 140f, 140f }, new[] { t.attack.attack, t.crit.crit, t.health.Health, Hp(t) });
    }

    [Fact]
    public void SpikeweedHurtsOnceASecondAndHealthStaysWithinItsMaximum()
    {
        Pair();
        GameEntity weed = game.CreateEntity();
        weed.isSpikeweed = true;
        weed.AddPatch(2f);
        weed.AddPosition(t.position.position);
        // Frames run until the first tick. At 30 frames a second, that tick must come within the
        // first second.
        for (int f = 0; Hp(t) == 100f; f++)
        {
            Assert.True(f < 30);
            Host.Frame();
        }
        Assert.Equal(95f, Hp(t));
        // The next tick comes 30 frames after the first: 29 frames leave health at 95, and the
        // 30th brings it to 90.
        Host.Run(29);
        Assert.Equal(95f, Hp(t));
        Host.Frame();
        Assert.Equal(90f, Hp(t));
        // 150 is above the maximum, and one frame brings it back to 100.
        t.ReplaceCurrentHealth(150f);
        Host.Frame();
        Assert.Equal(100f, Hp(t));
    }
}
