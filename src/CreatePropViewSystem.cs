using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gives each new pickup of one kind a view from its prefab path.
/// </summary>
public abstract class CreatePropViewSystem : ReactiveSystem<GameEntity>
{
    PropType type;
    string path;

    protected CreatePropViewSystem(Contexts ctx, PropType type, string path) : base(ctx.game)
    {
        this.type = type;
        this.path = path;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            GameObject go = Object.Instantiate(Resources.Load<GameObject>(path), e.position.position, Quaternion.identity);
            EntityLinkExtension.LinkEntity(go, e);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // Position changes (a magnet pulling exp) collect it again; it keeps the view it has.
        return entity.hasProp && entity.prop.type == type && !entity.hasGameObject;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Prop, GameMatcher.Position));
    }
}
