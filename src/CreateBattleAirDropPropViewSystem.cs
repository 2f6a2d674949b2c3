using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gives each new air drop its view at its position.
/// </summary>
public class CreateBattleAirDropPropViewSystem : ReactiveSystem<GameEntity>
{
    const string path = "Prefab/AirDrop";

    public CreateBattleAirDropPropViewSystem(Contexts ctx) : base(ctx.game)
    {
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
        return entity.hasPosition;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.AirDrop, GameMatcher.Position));
    }
}
