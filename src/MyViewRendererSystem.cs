/*
 * Reacts when the local player's tank, the one whose ID equals MyInfoData.ID, has its RenderTime
 * changed. It then updates the tank named by renderers.id: while isRenderer is true, that tank's
 * Render is set to true. Otherwise its InGrass component is replaced with the same id, which
 * raises InGrass change events again.
 */
using Entitas;
using System.Collections.Generic;

public class MyViewRendererSystem : ReactiveSystem<GameEntity>
{
    IGroup<GameEntity> tanks;
    public MyViewRendererSystem(Contexts ctx) : base(ctx.game)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank));
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach(GameEntity e in entities)
        {
            // Repeats the Filter test, so only the local tank's RenderTime drives visibility.
            if(e.iD.ID == MyInfoData.ID)
            {
                foreach(GameEntity eCur in tanks.GetEntities())
                {
                    if (e.renderTime.renderers.id == eCur.iD.ID)
                    {
                        if (e.renderTime.renderers.isRenderer)
                        {
                            eCur.ReplaceRender(true);
                        }
                        else
                        {
                            // Replacing InGrass with an unchanged id alters no data but raises the
                            // change event again.
                            eCur.ReplaceInGrass(eCur.inGrass.id);
                        }
                    }
                }
            }
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // Other tanks' RenderTime changes are dropped, so only the local player's view is updated.
        return entity.iD.ID == MyInfoData.ID;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.RenderTime));
    }
}
