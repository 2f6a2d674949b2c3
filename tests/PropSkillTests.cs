/*
 * Puts pickup skill components straight onto the player in a quiet battle and checks them by
 * counting frames. The cases cover a grass cover with its own grass id, mines laid with the L key
 * that blow after their time, faster firing, and petrification. The time values count frames: 30
 * lasts 30 frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Pickup skills put on a tank as EatPropSystem does, then run by the battle.
/// </summary>
public class PropSkillTests : GameTest
{
    [Fact]
    public void GrassCoverIsPlacedWithAGrassIdAndGoesWhenItsTimeRunsOut()
    {
        GameEntity p = StartQuietBattle();
        // The component is consumed on the frame the cover is made.
        p.ReplaceGrassPropSkill(30, true);
        Host.Frame();
        GameEntity cover = game.GetGroup(GameMatcher.GrassP).GetSingleEntity();
        Assert.Equal(p.position.position, cover.position.position);
        Assert.Equal(p.iD.ID, cover.iD.ID);
        // Pickup covers are expected to get a grass id from 40 to 999.
        Assert.InRange(cover.inGrass.id, 40, 999);
        Assert.False(p.hasGrassPropSkill);
        Host.Frame();
        // The player takes the cover's grass id one frame after the cover appears.
        Assert.Equal(cover.inGrass.id, p.inGrass.id);
        // Two frames so far plus 28 keep the cover; two more end it at its 30-frame life.
        Host.Run(28);
        Assert.True(cover.isEnabled);
        Host.Run(2);
        Assert.False(cover.isEnabled);
        // A second cover made elsewhere must again give the player the same grass id as that
        // cover.
        p.ReplacePosition(new Vector3(-10, 0, 10));
        Host.Frame();
        p.ReplaceGrassPropSkill(30, true);
        Host.Frame();
        Assert.Equal(p.inGrass.id, game.GetGroup(GameMatcher.GrassP).GetSingleEntity().inGrass.id);
    }

    [Fact]
    public void EachMineChargePlacesOneMineThatBlowsAfterItsTimeAndHurtsEnemiesInRange()
    {
        GameEntity p = StartQuietBattle();
        GameEntity near = AddTank(2, new Vector3(102, 0, 0)), far = AddTank(3, new Vector3(104, 0, 0));
        p.isInvincible = near.isInvincible = false;
        // 3 is the charge count (2 left after one mine) and 60 the fuse in frames. As the results
        // bear out, 40 is the damage and 3 the radius: the tank at 2 drops from 100 to 60, the one
        // at 4 is untouched.
        p.ReplaceMinePropSkill(3, 60, 40f, 3f, false);
        Host.Frame();
        Assert.Equal(0, game.GetGroup(GameMatcher.Mine).count);
        Input.SetKey(KeyCode.L, true);
        // Holding L for five frames still lays a single mine, so one hold spends one charge.
        Host.Run(5);
        Input.SetKey(KeyCode.L, false);
        Assert.Equal(1, game.GetGroup(GameMatcher.Mine).count);
        Assert.Equal(2, p.minePropSkill.count);
        Host.Run(56);
        Assert.Equal(100f, near.currentHealth.currentHealth);
        Host.Run(2);
        Assert.Equal(0, game.GetGroup(GameMatcher.Mine).count);
        Assert.Equal(60f, near.currentHealth.currentHealth);
        Assert.Equal(100f, far.currentHealth.currentHealth);
        // The owner can be hurt here, yet is expected to take nothing from its own mine.
        Assert.Equal(100f, p.currentHealth.currentHealth);
    }

    [Fact]
    public void AMineKillScoresForItsOwnerAndSparesAnInvincibleTank()
    {
        GameEntity p = StartQuietBattle();
        GameEntity victim = AddTank(2, new Vector3(102, 0, 0)), spared = AddTank(3, new Vector3(100, 0, 2));
        victim.isInvincible = false;
        victim.ReplaceCurrentHealth(30f);
        // 300 frames of invincibility protect the tank at distance 2.
        spared.ReplaceInvincibleTime(300);
        p.ReplaceMinePropSkill(1, 30, 40f, 3f, false);
        Input.SetKey(KeyCode.L, true);
        // 40 frames cover the 30-frame fuse; 40 damage kills the victim at 30 health, and the
        // owner is expected to score 10.
        Host.Run(40);
        Input.SetKey(KeyCode.L, false);
        Assert.Equal(0, game.GetGroup(GameMatcher.Mine).count);
        Assert.Equal(10, p.score.score);
        Assert.Equal(100f, spared.currentHealth.currentHealth);
    }

    [Fact]
    public void FasterFiringShrinksTheAttackIntervalUntilThePickupRunsOut()
    {
        GameEntity p = StartQuietBattle();
        // The 0.5 interval drops by 0.3 to 0.2 for 30 frames, then returns to 0.5 when the
        // component is removed.
        p.ReplaceMoreAttackPropSkill(0.3f, 30, true);
        Host.Frame();
        Assert.Equal(0.2f, p.attackSpeed.attackSpeed, 5);
        Host.Run(28);
        Assert.Equal(0.2f, p.attackSpeed.attackSpeed, 5);
        Host.Run(2);
        Assert.Equal(0.5f, p.attackSpeed.attackSpeed, 5);
        Assert.False(p.hasMoreAttackPropSkill);
    }

    [Fact]
    public void PetrificationWearsOffAfterItsTime()
    {
        GameEntity p = StartQuietBattle();
        // It is still present after 29 frames and gone on the 30th.
        p.ReplaceBattlePetrifaction(30);
        Host.Run(29);
        Assert.True(p.hasBattlePetrifaction);
        Host.Frame();
        Assert.False(p.hasBattlePetrifaction);
    }
}
