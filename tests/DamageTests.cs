using UnityEngine;
using Xunit;

public class DamageTests : GameTest
{
    GameEntity a, t;

    void Pair()
    {
        a = StartQuietBattle();
        t = AddTank(7, new Vector3(100, 0, 30));
        t.isInvincible = false;
    }

    static void Hit(GameEntity from, GameEntity to, float hurt)
    {
        GameEntity shell = game.CreateEntity();
        shell.AddID(from.iD.ID);
        shell.AddName(from.name.name);
        shell.AddHurtValue(hurt);
        game.CreateEntity().AddHitCollider(shell, to, hurt);
        Host.Frame();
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
        Hit(a, t, 40);
        Assert.Equal(80f, Hp(t));
        Assert.Equal(88f, Hp(a));
    }

    [Fact]
    public void HealthPickupHealsOnce()
    {
        Pair();
        t.ReplaceCurrentHealth(50f);
        GameEntity prop = game.CreateEntity();
        prop.AddProp(PropType.Health);
        prop.AddPosition(t.position.position);
        Host.Run(5);
        Assert.Equal(80f, Hp(t));
    }
}
