/*
 * Runs whenever a tank's MoreAttackSpeed component is added or replaced, and sets the tank's
 * AttackSpeed to that component's base speed minus its buff.
 */
using Entitas;
using System.Collections.Generic;

public class AttackSpeedSystem : ReactiveSystem<GameEntity>
{
    public AttackSpeedSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach(GameEntity e in entities)
        {
            // Example: base 1.0 with buff 0.3 gives 0.7, and a buff of 0 restores the base value.
            e.ReplaceAttackSpeed(e.moreAttackSpeed.AttackSpeed - e.moreAttackSpeed.AttackSpeedBuff);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasMoreAttackSpeed;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.MoreAttackSpeed));
    }
}
