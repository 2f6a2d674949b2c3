/*
 * When a tank gains a MoreAttackPropSkill that is on, this writes the skill's AttackSpeed into the
 * buff slot of MoreAttackSpeed and keeps the base speed. That replace then triggers
 * AttackSpeedSystem to recompute AttackSpeed.
 */
using Entitas;
using System.Collections.Generic;

public class MoreAttackSkillSystem : ReactiveSystem<GameEntity>
{
    public MoreAttackSkillSystem(Contexts ctx) : base(ctx.game)
    {

    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach(GameEntity e in entities)
        {
            // Reads the tank's current MoreAttackSpeed, so that component must already exist.
            e.ReplaceMoreAttackSpeed(e.moreAttackSpeed.AttackSpeed, e.moreAttackPropSkill.AttackSpeed);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasMoreAttackPropSkill && entity.moreAttackPropSkill.isOn;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.MoreAttackPropSkill));
    }
}
