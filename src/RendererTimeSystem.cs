/*
 * When a tank gains or changes its HurtByWho, this finds the attacking tank by id. If that
 * attacker is in grass, the hurt tank's RenderTime is set to reveal the attacker. The tick is the
 * configured time times FPSCtrl.FPS; for example, 1.5 at 30 FPS gives 45 ticks, which
 * RendererTimeCoolDownSystem then counts down.
 */
using Entitas;
using System.Collections.Generic;
using System.Globalization;

public class RendererTimeSystem : ReactiveSystem<GameEntity>
{
    IGroup<GameEntity> tanks;
    Dictionary<int, RendererObject> rendererDic;
    public RendererTimeSystem(Contexts ctx) : base(ctx.game)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank));
        rendererDic = new Dictionary<int, RendererObject>();
    }
    RendererObject _object;
    protected override void Execute (List<GameEntity> entities)
    {
        foreach(GameEntity e in entities)
        {
            foreach(GameEntity eCur in tanks.GetEntities())
            {
                // Every tank must have ID and InGrass. An inGrass id of 0 is treated as no grass,
                // here and in GrassPropSkillSystem.
                if(eCur.iD.ID == e.hurtByWho.id && eCur.inGrass.id != 0)
                {
                    if (e.hasRenderTime)
                    {
                        // The same attacker is already tracked, so the timer restarts in place. No
                        // Replace is made, so no change event fires.
                        if (e.renderTime.renderers.id == eCur.iD.ID)
                        {
                            e.renderTime.renderers.isRenderer = true;
                            // The invariant culture makes a value like "1.5" parse the same on
                            // every system locale.
                            e.renderTime.renderers.tick = float.Parse(MyInfoData.getRendererTimeConfigure("1").time, CultureInfo.InvariantCulture) * FPSCtrl.FPS;
                        }
                        else
                        {
                            // A different attacker replaces the one being tracked, because a
                            // RenderTime holds only one revealed tank.
                            _object = new RendererObject();
                            _object.id = eCur.iD.ID;
                            _object.isRenderer = true;
                            _object.tick = float.Parse(MyInfoData.getRendererTimeConfigure("1").time, CultureInfo.InvariantCulture) * FPSCtrl.FPS;
                            e.ReplaceRenderTime(_object);
                        }
                    }
                    else
                    {
                        _object = new RendererObject();
                        _object.id = eCur.iD.ID;
                        _object.isRenderer = true;
                        _object.tick = float.Parse(MyInfoData.getRendererTimeConfigure("1").time, CultureInfo.InvariantCulture) * FPSCtrl.FPS;
                        e.ReplaceRenderTime(_object);
                    }
                }
            }
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.isTank;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.HurtByWho, GameMatcher.Tank));
    }
}
