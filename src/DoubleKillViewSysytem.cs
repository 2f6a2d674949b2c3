/*
 * Reacts each time a tank's DoubleKill is added or replaced, which DoubleKillSystem does on every
 * kill, and floats a yellow "Double Kill" over the tank's view.
 */
using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows "Double Kill" over a tank whose kill came close after its last one.
/// </summary>
public class DoubleKillViewSysytem : ReactiveSystem<GameEntity>
{
    public DoubleKillViewSysytem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            bl_HUDText.instance.NewImage("Double Kill", e.gameObject.gameObject.transform, Color.yellow, 8, 20, -1f, 1.5f, bl_Guidance.Up);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // A count of 1 is a lone kill, so only the second or later kill in a row shows text. The
        // text follows the view's transform, so a tank without a view is skipped.
        return entity.doubleKill.count >= 2 && entity.hasGameObject;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.DoubleKill));
    }
}
