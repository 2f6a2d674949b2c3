using Entitas;

/// <summary>
/// While the player is in manual lock, its lock target is the picked (TankLocked) tank, switched
/// at once.
/// </summary>
public class ManualLockSystem : IExecuteSystem
{
    IGroup<GameEntity> players;
    IGroup<GameEntity> locked;
    public ManualLockSystem(Contexts ctx)
    {
        players = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.TankManualLock));
        locked = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.TankLocked));
    }

    public void Execute()
    {
        foreach (GameEntity me in players.GetEntities())
        {
            foreach (GameEntity t in locked.GetEntities())
            {
                // Replaced only on a change, so the switch timer is not restarted every frame.
                if (!me.hasLockTarget || me.lockTarget.now != t || me.lockTarget.later != t)
                {
                    me.ReplaceLockTarget(t, t);
                }
            }
        }
    }
}
