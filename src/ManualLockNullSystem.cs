using Entitas;
using UnityEngine;

/// <summary>
/// Drops the player's manual pick when the picked tank is gone, dead or outside the player's
/// TankLockArea; the automatic lock takes over again.
/// </summary>
public class ManualLockNullSystem : IExecuteSystem
{
    IGroup<GameEntity> players;
    IGroup<GameEntity> locked;
    public ManualLockNullSystem(Contexts ctx)
    {
        players = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.TankManualLock));
        locked = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.TankLocked));
    }

    public void Execute()
    {
        foreach (GameEntity me in players.GetEntities())
        {
            bool keep = false;
            foreach (GameEntity t in locked.GetEntities())
            {
                if (t.currentHealth.currentHealth > 0
                    && Vector3.Distance(me.position.position, t.position.position) <= me.tankLockArea.value)
                {
                    keep = true;
                }
                else
                {
                    t.isTankLocked = false;
                }
            }
            if (!keep)
            {
                me.isTankManualLock = false;
            }
        }
    }
}
