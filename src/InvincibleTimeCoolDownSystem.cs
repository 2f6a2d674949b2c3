using Entitas;

/// <summary>
/// Counts down spawn invincibility one frame at a time, then clears isInvincible.
/// </summary>
public class InvincibleTimeCoolDownSystem : IExecuteSystem
{
    IGroup<GameEntity> tanks;
    public InvincibleTimeCoolDownSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.InvincibleTime));
    }

    public void Execute()
    {
        foreach (GameEntity e in tanks.GetEntities())
        {
            e.invincibleTime.tick--;
            if (e.invincibleTime.tick <= 0)
            {
                e.isInvincible = false;
                e.RemoveInvincibleTime();
            }
        }
    }
}
