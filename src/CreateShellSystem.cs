using Entitas;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gives each new shell its view, facing its flight direction; VelocitySystem moves shells along
/// the view's forward.
/// </summary>
public class CreateShellSystem : ReactiveSystem<GameEntity>
{
    public CreateShellSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var item in entities)
        {
            GameObject shell = Object.Instantiate(Resources.Load<GameObject>("Prefab/Shell"),
                item.position.position, item.rotation.rotation);
            EntityLinkExtension.LinkEntity(shell, item);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasPosition && entity.hasRotation;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Shell));
    }
}
