using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gives each new grass cover its view at its position.
/// </summary>
public class CreateGrassPViewSystem : ReactiveSystem<GameEntity>
{
    public CreateGrassPViewSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            GameObject go = Object.Instantiate(Resources.Load<GameObject>("Prefab/GrassP"), e.position.position, Quaternion.identity);
            EntityLinkExtension.LinkEntity(go, e);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.isGrassP && entity.hasPosition && !entity.hasGameObject;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.GrassP, GameMatcher.Position));
    }
}
