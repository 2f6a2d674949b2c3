using Entitas;

/// <summary>
/// A battle starts with no manual pick: clears TankManualLock and TankLocked from every tank.
/// </summary>
public class ManualLockInitSystem : IInitializeSystem
{
    IGroup<GameEntity> tanks;
    public ManualLockInitSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank));
    }

    public void Initialize()
    {
        foreach (GameEntity t in tanks.GetEntities())
        {
            t.isTankManualLock = false;
            t.isTankLocked = false;
        }
    }
}
