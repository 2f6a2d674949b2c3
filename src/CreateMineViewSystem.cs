using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gives each new mine its view (the mine prefab holds MineCtrl) at its position.
/// </summary>
public class CreateMineViewSystem : ReactiveSystem<GameEntity>
{
    public CreateMineViewSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            GameObject go = Object.Instantiate(Resources.Load<GameObject>("Prefab/Mine"), e.position.position, Quaternion.identity);
            EntityLinkExtension.LinkEntity(go, e);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.isMine && entity.hasPosition && !entity.hasGameObject;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Mine, GameMatcher.Position));
    }
}
