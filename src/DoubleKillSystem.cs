using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sees kills as Score raises (NoHealthSystem); a kill within a few seconds of the tank's last one
/// scores double, and DoubleKill's count tells DoubleKillViewSysytem so.
/// </summary>
public class DoubleKillSystem : ReactiveSystem<GameEntity>
{
    const float window = 5f;

    public DoubleKillSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            int count = 1;
            if (e.hasDoubleKill && Time.time - e.doubleKill.time <= window)
            {
                count = e.doubleKill.count + 1;
                // Set in place, so this raise is not seen as another kill.
                e.score.score += e.score.score - e.doubleKill.score;
            }
            e.ReplaceDoubleKill(e.score.score, Time.time, count);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.score.score > (entity.hasDoubleKill ? entity.doubleKill.score : 0);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Score));
    }
}
