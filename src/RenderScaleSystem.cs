/*
 * Applies an entity's Scale to its GameObject's localScale whenever GameObject or Scale is added
 * or replaced, so the scale is relative to any parent.
 */
using Entitas;
using System.Collections.Generic;

public class RenderScaleSystem : ReactiveSystem<GameEntity>
{
    readonly GameContext gamectx;
    public RenderScaleSystem(Contexts ctx) : base(ctx.game)
    {
        this.gamectx = ctx.game;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var item in entities)
        {
            item.gameObject.gameObject.transform.localScale = item.scale.scale;
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // The filter repeats the trigger check because a collected entity may have lost a
        // component since it was collected.
        return entity.hasGameObject && entity.hasScale;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher
            .AllOf(GameMatcher.GameObject, GameMatcher.Scale));
    }
}
