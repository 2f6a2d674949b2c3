/*
 * Copies an entity's Rotation onto its GameObject's transform each time either component is added
 * or replaced. In-place field edits do not trigger it.
 */
using Entitas;
using System.Collections.Generic;

public class RenderRotationSystem : ReactiveSystem<GameEntity>
{
    readonly GameContext gamectx;
    public RenderRotationSystem(Contexts ctx) : base(ctx.game)
    {
        this.gamectx = ctx.game;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var item in entities)
        {
            item.gameObject.gameObject.transform.rotation = item.rotation.rotation;
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // Both are checked again, since a component can be removed after the change was collected.
        return entity.hasRotation && entity.hasGameObject;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher
            .AllOf(GameMatcher.GameObject, GameMatcher.Rotation));
    }
}
