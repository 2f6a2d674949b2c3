using Entitas;
using UnityEngine;

/// <summary>
/// Automatic lock: the nearest visible enemy tank within TankLockDist becomes each tank's pending
/// lock target; a tank that had none locks it at once. A player's manual pick is left alone.
/// </summary>
public class TankLockCastSystem : IExecuteSystem
{
    IGroup<GameEntity> tanks;
    public TankLockCastSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.TankLockDist, GameMatcher.Position));
    }

    public void Execute()
    {
        GameEntity[] all = tanks.GetEntities();
        foreach (GameEntity e in all)
        {
            if (e.isTankManualLock)
            {
                continue;
            }
            GameEntity nearest = null;
            float best = e.tankLockDist.dist;
            foreach (GameEntity t in all)
            {
                // Hidden (Render false) and dead tanks cannot be locked.
                if (t == e || !t.render.value || t.currentHealth.currentHealth <= 0)
                {
                    continue;
                }
                float d = Vector3.Distance(e.position.position, t.position.position);
                if (d <= best)
                {
                    best = d;
                    nearest = t;
                }
            }
            if (nearest == null)
            {
                if (e.hasLockTarget)
                {
                    e.RemoveLockTarget();
                }
            }
            else if (!e.hasLockTarget)
            {
                e.AddLockTarget(nearest, nearest);
            }
            // Replaced only on a change: every replacement restarts the switch timer
            // (ChangeLockSystem). A current target that is gone is dropped at once.
            else if (e.lockTarget.later != nearest || !e.lockTarget.now.isEnabled)
            {
                e.ReplaceLockTarget(e.lockTarget.now.isEnabled ? e.lockTarget.now : nearest, nearest);
            }
        }
    }
}
