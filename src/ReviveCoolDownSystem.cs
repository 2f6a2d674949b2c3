/*
 * Defines the Revive component: a cooldown tick count plus attack and crit buffs. While a tank has
 * it, each frame counts the cooldown down. At zero, the buffs added by ReviveSystem are subtracted
 * from Attack and Crit and the component is removed.
 */
using Entitas;

public class ReviveComponent : IComponent
{
    public int cdTick;
    public float attackBuff;
    public float critBuff;
}

public class ReviveCoolDownSystem : IInitializeSystem, IExecuteSystem
{
    GameContext gameCtx;
    IGroup<GameEntity> tanks;

    public ReviveCoolDownSystem(Contexts ctx)
    {
        gameCtx = ctx.game;
        tanks = gameCtx.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Revive));
    }

    public void Initialize()
    {
    }

    public void Execute()
    {
        foreach(GameEntity e in tanks.GetEntities())
        {
            if (e.hasRevive)
            {
                e.revive.cdTick--;
                if(e.revive.cdTick <= 0)
                {
                    // Subtracting the stored values undoes ReviveSystem's addition only if
                    // attackBuff and critBuff stay unchanged while the component is active.
                    e.attack.attack -= e.revive.attackBuff;
                    e.crit.crit -= e.revive.critBuff;
                    e.RemoveRevive();
                }
            }
        }
    }
}
