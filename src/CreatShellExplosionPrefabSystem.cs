using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gives each new explosion its view from its Prefab path at its position.
/// </summary>
public class CreatShellExplosionPrefabSystem : ReactiveSystem<GameEntity>
{
    public CreatShellExplosionPrefabSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            GameObject go = Object.Instantiate(Resources.Load<GameObject>(e.prefab.prefabName), e.position.position, Quaternion.identity);
            EntityLinkExtension.LinkEntity(go, e);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasPosition;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Explosion, GameMatcher.Prefab));
    }
}
