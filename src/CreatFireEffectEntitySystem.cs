using Entitas;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows a muzzle effect where each new shell leaves its tank; the effect removes itself after a
/// second.
/// </summary>
public class CreatFireEffectEntitySystem : ReactiveSystem<GameEntity>
{
    public CreatFireEffectEntitySystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var item in entities)
        {
            GameObject effect = Object.Instantiate(Resources.Load<GameObject>("Prefab/FireEffect"),
                item.position.position, item.rotation.rotation);
            Object.Destroy(effect, 1f);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasPosition;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Shell));
    }
}
