/*
 * Checks hit handling by shell type and distance: how much a tank loses, whether the shooter's own
 * id is skipped, the crit text shown by bl_HUDText, and the blast being disabled. Target places a
 * tank that can be hurt at dz along z from O. Blast builds a shell flagged isHit that carries both
 * the normal values and the missile (DaoDan) range, damage and crit, so one helper serves every
 * shell type.
 */
using UnityEngine;
using Xunit;

public class HitColliderTests : GameTest
{
    /// <summary>
    /// O is about 72 units from the player's spot (100,0,0) set by StartQuietBattle, so the player
    /// stays outside every blast.
    /// </summary>
    static readonly Vector3 O = new Vector3(60, 0, 60);

    static GameEntity Target(int id, float dz)
    {
        GameEntity t = AddTank(id, O + new Vector3(0, 0, dz));
        // Cleared so the tank can take damage, which every case here counts on.
        t.isInvincible = false;
        return t;
    }

    static GameEntity Blast(ShellTypeEnum type, int id = 1)
    {
        GameEntity s = game.CreateEntity();
        // The default id 1 is the tank read back as Player, whose outputCount the missile test
        // checks.
        s.AddID(id);
        s.AddName("me");
        s.AddPosition(O);
        // Normal range 1.5 and missile range 3: in the theory, PaoDan and SanDan hit a target at
        // 1.2 and miss one at 1.8, while DaoDan still reaches 3.
        s.AddAttackRange(1.5f);
        s.AddDaoDan_AttackRangeComponet(3f);
        s.AddShellType(type);
        s.AddHurtValue(20f);
        s.AddDaoDanAttack(10f);
        s.AddCrit(5f);
        s.AddDaoDanCrit(7f);
        s.isHit = true;
        // One frame resolves the blast, so callers assert right after.
        Host.Frame();
        return s;
    }

    [Theory]
    [InlineData(ShellTypeEnum.PaoDan)]
    [InlineData(ShellTypeEnum.DaoDan)]
    public void AFiredShellHurtsTheTankItHitsShowsTheDamageAndIsGone(ShellTypeEnum type)
    {
        GameEntity p = StartQuietBattle();
        GameEntity t = AddTank(7, new Vector3(100, 0, 5));
        t.isInvincible = false;
        p.ReplaceShellType(type);
        p.ReplaceFireTime(0);
        Input.SetKey(KeyCode.J, true);
        Host.Frame();
        Input.SetKey(KeyCode.J, false);
        Host.Run(8);
        // 100 minus one 20-point hit; the crit text below shows the same 20.
        Assert.Equal(80f, t.currentHealth.currentHealth);
        Assert.Equal(new[] { "-20" }, bl_HUDText.instance.texts.ConvertAll(x => x.text));
        Assert.DoesNotContain(game.GetEntities(), e => e.isShell);
    }

    [Fact]
    public void AMissileBlastHitsEachTankInItOnce()
    {
        StartQuietBattle();
        GameEntity centre = Target(7, 0), edge = Target(8, 2.5f);
        Blast(ShellTypeEnum.DaoDan);
        // Worked numbers: the centre tank takes HurtValue 20 (100 to 80), the edge tank at 2.5
        // takes DaoDanAttack 10 (100 to 90), and the shooter's output is their sum, 30.
        Assert.Equal(new[] { 80f, 90f }, new[] { centre.currentHealth.currentHealth, edge.currentHealth.currentHealth });
        Assert.Equal(30f, Player.outputCount.value);
        Assert.Equal(2, bl_HUDText.instance.texts.Count);
    }

    /// <summary>
    /// Each row gives the shell type, the target's z offset, the shooter id, the expected health,
    /// and the HUD text (null when nothing is expected). In the id 7 row the shooter is the target
    /// itself, so no damage is expected; DaoDan shows crit 5 in the inner tier and 7 in the outer.
    /// </summary>
    [Theory]
    [InlineData(ShellTypeEnum.PaoDan, 1.2f, 1, 80f, "-5")]
    [InlineData(ShellTypeEnum.PaoDan, 1.8f, 1, 100f, null)]
    [InlineData(ShellTypeEnum.SanDan, 1.2f, 1, 80f, "-5")]
    [InlineData(ShellTypeEnum.SanDan, 1.8f, 1, 100f, null)]
    [InlineData(ShellTypeEnum.PaoDan, 0f, 7, 100f, null)]
    [InlineData(ShellTypeEnum.DaoDan, 0f, 1, 80f, "-5")]
    [InlineData(ShellTypeEnum.DaoDan, 3f, 1, 90f, "-7")]
    public void BlastHurtsByOverlapAndTierSkipsTheShooterShowsCritAndEnds(ShellTypeEnum type, float dz, int shooter, float hp, string crit)
    {
        StartQuietBattle();
        GameEntity t = Target(7, dz);
        GameEntity s = Blast(type, shooter);
        Assert.Equal(hp, t.currentHealth.currentHealth);
        Assert.Equal(crit == null ? new string[0] : new[] { crit }, bl_HUDText.instance.texts.ConvertAll(x => x.text));
        Assert.False(s.isEnabled);
    }

    [Fact]
    public void SceneryShieldsAFarTargetButNotOneTheShellLandsIn()
    {
        StartQuietBattle();
        GameEntity near = Target(7, 0.3f), far = Target(8, 0.9f);
        // The thin wall lies between O and both targets; only the far one at 0.9 is expected to be
        // shielded.
        GameObject wall = new GameObject("wall");
        wall.layer = LayerCtrl.instance.SceneLayer;
        wall.transform.position = O + new Vector3(0, 0, 0.15f);
        wall.AddComponent<BoxCollider>().size = new Vector3(4, 4, 0.1f);
        Blast(ShellTypeEnum.PaoDan);
        Assert.Equal(80f, near.currentHealth.currentHealth);
        Assert.Equal(100f, far.currentHealth.currentHealth);
    }

    [Fact]
    public void GuidanceHitDoes1000AndRaisesTheKillEvent()
    {
        StartQuietBattle();
        GameEntity t = Target(7, 0);
        // Raised to 2000 so the 1000-point guidance hit leaves a measurable value.
        t.ReplaceHealth(2000f);
        t.ReplaceCurrentHealth(2000f);
        GuidanceState? got = null;
        GameEvent.evtGameGuidance.AddListener(g => got = g);
        // With the guidance flag set, the blast is expected to deal 1000 instead of its own damage
        // and raise OnKillAi.
        GlobalPersistanceData.isGuidance = true;
        Blast(ShellTypeEnum.PaoDan);
        Assert.Equal(1000f, t.currentHealth.currentHealth);
        Assert.Equal(GuidanceState.OnKillAi, got);
    }
}
