/*
 * When a tank gains a HealthPropSkill that is on, this queues a healthPropModle entry worth
 * addHealth on the tank's UpdateHealth list. It then removes the skill, so the heal is queued once
 * per skill added.
 */
using Entitas;
using System.Collections.Generic;

public class HealthPropSkillSystem : ReactiveSystem<GameEntity>
{
    public HealthPropSkillSystem(Contexts ctx) : base(ctx.game)
    {
    }
    protected override void Execute(List<GameEntity> entities)
    {
        List<UpdateHealthObject> updateHealthList = null;
        foreach (GameEntity e in entities)
        {
            if(e.hasHealthPropSkill && e.healthPropSkill.isOn)
            {
                // Appending to the existing list keeps entries that are already pending, such as
                // damage waiting to be applied; a new list is made only when there is none.
                if (e.hasUpdateHealth)
                {
                    if (e.updateHealth.updateHealthList != null)
                    {
                        updateHealthList = e.updateHealth.updateHealthList;
                    }
                    else
                    {
                        updateHealthList = new List<UpdateHealthObject>();
                    }
                }
                else
                {
                    updateHealthList = new List<UpdateHealthObject>();
                }
                UpdateHealthObject updateHealthObject = new UpdateHealthObject();
                // Unlike damage entries, this one names no attacking tank.
                updateHealthObject.attackID = 0;
                updateHealthObject.updateType = UpdateHealthType.healthPropModle;
                updateHealthObject.health = e.healthPropSkill.addHealth;
                updateHealthList.Add(updateHealthObject);
                // Replacing the component raises the change event, so systems reacting to
                // UpdateHealth see the heal.
                e.ReplaceUpdateHealth(updateHealthList);
                e.healthPropSkill.isOn = false;
                e.RemoveHealthPropSkill();
            }
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasHealthPropSkill;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.HealthPropSkill));
    }
}
