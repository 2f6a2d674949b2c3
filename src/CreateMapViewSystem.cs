using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gives each grass and spikeweed patch a view as wide as the patch.
/// </summary>
public class CreateMapViewSystem : ReactiveSystem<GameEntity>
{
    public CreateMapViewSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            string path = e.isSpikeweed ? "Prefab/Spikeweed" : "Prefab/Grass";
            GameObject go = Object.Instantiate(Resources.Load<GameObject>(path), e.position.position, Quaternion.identity);
            go.transform.localScale = new Vector3(e.patch.r * 2, 1, e.patch.r * 2);
            EntityLinkExtension.LinkEntity(go, e);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return !entity.hasGameObject;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Patch, GameMatcher.Position));
    }
}
