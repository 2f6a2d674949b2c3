using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A tank out of health credits its killer (HurtByWho) with score and exp, marks where it broke,
/// then respawns at a random spot with full health, spawn invincibility and a revive buff.
/// </summary>
public class NoHealthSystem : ReactiveSystem<GameEntity>
{
    const int KillScore = 10;
    const int KillExp = 50;
    /// <summary>
    /// Spawn invincibility and revive buff length, in seconds.
    /// </summary>
    const int InvincibleSeconds = 3;
    const int ReviveSeconds = 5;
    /// <summary>
    /// Share of the tank's attack and crit the revive buff adds.
    /// </summary>
    const float ReviveBuff = 0.2f;

    IGroup<GameEntity> tanks;
    readonly GameContext gamectx;
    public NoHealthSystem(Contexts ctx) : base(ctx.game)
    {
        gamectx = ctx.game;
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.ID));
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            foreach (GameEntity killer in tanks.GetEntities())
            {
                if (e.hasHurtByWho && killer.iD.ID == e.hurtByWho.id && killer != e)
                {
                    killer.ReplaceScore(killer.score.score + KillScore);
                    killer.ReplaceExp(killer.exp.Exp + KillExp);
                }
            }
            GameEntity broken = gamectx.CreateEntity();
            broken.isBroken = true;
            broken.AddPosition(e.position.position);
            e.ReplaceCurrentHealth(e.health.Health);
            e.ReplacePosition(new Vector3(Random.Range(-20f, 20f), 0, Random.Range(-20f, 20f)));
            e.isInvincible = true;
            // A player's pick of this tank ends with its death.
            e.isTankLocked = false;
            e.ReplaceInvincibleTime(InvincibleSeconds * FPSCtrl.FPS);
            // A buff still running is kept, so ReviveCoolDownSystem takes back what was added.
            if (!e.hasRevive)
            {
                e.AddRevive(ReviveSeconds * FPSCtrl.FPS, e.attack.attack * ReviveBuff, e.crit.crit * ReviveBuff);
            }
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasCurrentHealth && entity.currentHealth.currentHealth <= 0;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.CurrentHealth));
    }
}
