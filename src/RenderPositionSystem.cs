/*
 * Copies an entity's Position onto its GameObject's transform whenever either component is added
 * or replaced. Replacing Position triggers this; writing its fields in place does not.
 */
using Entitas;
using System.Collections.Generic;

public class RenderPositionSystem : ReactiveSystem<GameEntity>
{
    readonly GameContext gamectx;
    public RenderPositionSystem(Contexts ctx) : base(ctx.game)
    {
        this.gamectx = ctx.game;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var item in entities)
        {
            item.gameObject.gameObject.transform.position = item.position.position;
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // Both components are checked again because one may have been removed between collection
        // and this run.
        return entity.hasPosition && entity.hasGameObject;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher
            .AllOf(GameMatcher.GameObject, GameMatcher.Position));
    }
}
