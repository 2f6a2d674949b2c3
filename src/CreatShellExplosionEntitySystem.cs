using Entitas;

/// <summary>
/// Counts down each explosion and marks it destroyed when its time is up.
/// </summary>
public class CreatShellExplosionEntitySystem : IExecuteSystem
{
    IGroup<GameEntity> explosions;

    public CreatShellExplosionEntitySystem(Contexts ctx)
    {
        explosions = ctx.game.GetGroup(GameMatcher.Explosion);
    }

    public void Execute()
    {
        foreach (GameEntity e in explosions.GetEntities())
        {
            e.explosion.tick--;
            if (e.explosion.tick <= 0)
            {
                e.isDestroy = true;
            }
        }
    }
}
