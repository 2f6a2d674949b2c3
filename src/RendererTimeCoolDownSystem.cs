/*
 * On each frame this counts down the RenderTime tick of every tank that has one. When the tick
 * runs out, a timer whose isRenderer is set is flipped to hidden through Replace. On a later
 * frame, an already hidden timer is removed. Expiry therefore takes two steps, and the Replace
 * lets MyViewRendererSystem react to the hidden state before the component disappears.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

public class RendererTimeCoolDownSystem : IInitializeSystem,IExecuteSystem
{
    IGroup<GameEntity> tanks;
    Contexts ctx;
    Dictionary<int, RendererObject> renderers;

    public RendererTimeCoolDownSystem(Contexts ctx)
    {
        this.ctx = ctx;
    }
    RendererObject _rend = null;
    public void Initialize()
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.RenderTime));
        renderers = new Dictionary<int, RendererObject>();
    }

    public void Execute()
    {
        foreach(GameEntity e in tanks.GetEntities())
        {
            if (e.hasRenderTime)
            {
                if (e.renderTime.renderers.tick > 0)
                {
                    // The in-place decrement raises no event, so reactive systems see only the
                    // transitions below.
                    e.renderTime.renderers.tick--;
                }
                else
                {
                    if (e.renderTime.renderers.isRenderer)
                    {
                        _rend = e.renderTime.renderers;
                        _rend.isRenderer = false;
                        // The generated Replace wraps the same RendererObject in a new component,
                        // which raises the change event.
                        e.ReplaceRenderTime(_rend);
                    }
                    else
                    {
                        e.RemoveRenderTime();
                    }
                }
            }
        }
    }
}
