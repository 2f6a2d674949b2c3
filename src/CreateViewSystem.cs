using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gives each entity the trigger collects a view: the prefab at path (unless Create is overridden)
/// at its position, linked to it.
/// </summary>
public abstract class CreateViewSystem : ReactiveSystem<GameEntity>
{
    protected string path;

    protected CreateViewSystem(Contexts ctx, string path) : base(ctx.game)
    {
        this.path = path;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            EntityLinkExtension.LinkEntity(Create(e), e);
        }
    }

    /// <summary>
    /// The entity's view, not yet linked.
    /// </summary>
    protected virtual GameObject Create(GameEntity e)
    {
        return Object.Instantiate(Resources.Load<GameObject>(path), e.position.position, Quaternion.identity);
    }

    protected override bool Filter(GameEntity entity)
    {
        // A Position change (a magnet pulling exp) collects it again; it keeps the view it has.
        return entity.hasPosition && !entity.hasGameObject;
    }
}
