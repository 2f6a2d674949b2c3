using Entitas;
using System.Collections.Generic;

/// <summary>
/// Raises a tank's Level when its Exp passes the cumulative LevelExp rows, as the profile's level
/// is worked out in PlayerInfoSystem.
/// </summary>
public class UpLevelSystem : ReactiveSystem<GameEntity>
{
    public UpLevelSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            int level = e.level.level;
            int value = 0;
            foreach (var row in MyInfoData.getLevelExpConfig())
            {
                value += int.Parse(row.exp);
                if (e.exp.Exp >= value)
                {
                    level = int.Parse(row.level);
                }
            }
            if (level > e.level.level)
            {
                e.ReplaceLevel(level);
            }
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasExp && entity.hasLevel;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Exp));
    }
}
