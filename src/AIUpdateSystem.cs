/*
 * Every AI scans every tank each frame and copies only the target's current position, which
 * AICharacterMoveSystem then steers toward. LockFire is set here but not cleared; AixuliFireSystem
 * consumes it.
 */
using Entitas;
using UnityEngine;

/// <summary>
/// Each AI takes the nearest other tank as its target and fires at it once it is within
/// ShootRange.
/// </summary>
public class AIUpdateSystem : IExecuteSystem
{
    IGroup<GameEntity> ais;
    IGroup<GameEntity> tanks;

    public AIUpdateSystem(Contexts ctx)
    {
        ais = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.AI, GameMatcher.Position));
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Position));
    }

    public void Execute()
    {
        foreach (GameEntity e in ais.GetEntities())
        {
            GameEntity target = null;
            // Starting at float.MaxValue makes the first other tank always win.
            float best = float.MaxValue;
            foreach (GameEntity other in tanks.GetEntities())
            {
                float dis = Vector3.Distance(e.position.position, other.position.position);
                // The AI itself is skipped, and on a tie the tank that comes earlier in the group
                // is kept.
                if (other != e && dis < best)
                {
                    best = dis;
                    target = other;
                }
            }
            // target stays null only when e is the only tank with a position.
            if (target == null)
            {
                if (e.hasAITarget)
                {
                    e.RemoveAITarget();
                }
                continue;
            }
            e.ReplaceAITarget(target.position.position);
            // Out of range, any earlier LockFire is left as it was.
            if (best <= e.shootRange.shootRange)
            {
                e.ReplaceLockFire(true, target.position.position);
            }
        }
    }
}
