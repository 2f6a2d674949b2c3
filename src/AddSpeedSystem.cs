/*
 * Reacts when a tank's Level is added or replaced and rebuilds levelSpeed from it, keeping
 * extraSpeed and percent unchanged.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Keeps ExtraSpeed.levelSpeed at a fixed amount for each level past the first.
/// </summary>
public class AddSpeedSystem : ReactiveSystem<GameEntity>
{
    const float speedPerLevel = 0.1f;

    public AddSpeedSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            // For example, level 3 gives (3 - 1) * 0.1 = 0.2, and level 1 gives 0.
            e.ReplaceExtraSpeed(e.extraSpeed.extraSpeed, (e.level.level - 1) * speedPerLevel, e.extraSpeed.percent);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // A tank without ExtraSpeed is skipped even if its level changed.
        return entity.hasExtraSpeed;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Level));
    }
}
