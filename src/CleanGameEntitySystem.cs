using Entitas;

/// <summary>
/// Destroys every entity marked Destroy; a grass cover gives its grass ID back first.
/// </summary>
public class CleanGameEntitySystem : IExecuteSystem
{
    IGroup<GameEntity> entities;
    public CleanGameEntitySystem(Contexts ctx)
    {
        entities = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Destroy));
    }

    public void Execute()
    {
        foreach (GameEntity e in entities.GetEntities())
        {
            if (e.isGrassP && e.hasInGrass)
            {
                GrassObject.instance.removeGrassID(e.inGrass.id);
            }
            e.Destroy();
        }
    }
}
