using Entitas;
using UnityEngine;

/// <summary>
/// Unlinks and destroys the view of every entity marked Destroy. Pooled views are destroyed too:
/// the game keeps no pool.
/// </summary>
public class CleanGameObjectSystem : IExecuteSystem
{
    IGroup<GameEntity> entities;
    public CleanGameObjectSystem(Contexts ctx)
    {
        entities = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Destroy, GameMatcher.GameObject));
    }

    public void Execute()
    {
        foreach (GameEntity e in entities.GetEntities())
        {
            GameObject go = e.gameObject.gameObject;
            go.UnlinkEntity();
            Object.Destroy(go);
        }
    }
}
