/*
 * When a tank gains Revive with cdTick above zero, this adds the component's attack and crit buffs
 * directly to the tank's Attack and Crit; ReviveCoolDownSystem subtracts them later.
 */
using Entitas;
using System.Collections.Generic;

public class ReviveSystem : ReactiveSystem<GameEntity>
{
    public ReviveSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach(GameEntity e in entities)
        {
            // Direct field edits raise no events; replacing Revive would trigger this again and
            // add the buffs a second time.
            e.attack.attack += e.revive.attackBuff;
            e.crit.crit += e.revive.critBuff;
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // Entries whose cooldown is already zero get no buff, and ReviveCoolDownSystem removes
        // them on its next tick.
        return entity.revive.cdTick > 0;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Revive));
    }
}
