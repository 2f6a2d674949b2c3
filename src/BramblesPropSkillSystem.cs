/*
 * Reflects part of incoming damage for tanks whose brambles skill is on. When a tank's
 * UpdateHealth list changes, each attackByOther entry is scaled by Z and retyped to
 * attackByOtherEnd. A new attackByBrambles entry worth the unscaled amount times X is appended to
 * the attacking tank's UpdateHealth list, and that tank is found by matching attackID against
 * every tank ID. Only attackByOther entries are reflected, so the brambles entry this system
 * creates is never reflected back, even when the attacker has the skill too.
 */
using Entitas;
using System.Collections.Generic;

public class BramblesPropSkillSystem : ReactiveSystem<GameEntity>
{
    /// <summary>
    /// Every tank, scanned to find the attacker by ID.
    /// </summary>
    IGroup<GameEntity> tanks;
    public BramblesPropSkillSystem(Contexts ctx) : base(ctx.game)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank));
    }

    protected override void Execute(List<GameEntity> entities)
    {
        List<UpdateHealthObject> updateHealthList = null;
        foreach(GameEntity e in entities)
        {
            if(e.hasBramblesPropSkill && e.bramblesPropSkill.isOn)
            {
                for(int i=0; i< e.updateHealth.updateHealthList.Count; i++)
                {
                    if (e.updateHealth.updateHealthList[i].updateType == UpdateHealthType.attackByOther)
                    {
                        // h keeps the damage before scaling. For example, h = 100, Z = 0.5 and X =
                        // 0.3 leave 50 on this tank and queue 30 for the attacker.
                        float h = e.updateHealth.updateHealthList[i].health;
                        e.updateHealth.updateHealthList[i].health *= e.bramblesPropSkill.Z;
                        // Retyping the entry keeps it from being reflected again when this tank's
                        // UpdateHealth is next replaced.
                        e.updateHealth.updateHealthList[i].updateType = UpdateHealthType.attackByOtherEnd;
                        foreach (GameEntity t in tanks.GetEntities())
                        {
                            if (e.updateHealth.updateHealthList[i].attackID == t.iD.ID)
                            {
                                // Reuse the attacker's list when there is one, so entries already
                                // queued are kept; otherwise start a new list.
                                updateHealthList = null;
                                if (t.hasUpdateHealth)
                                {
                                    if (t.updateHealth.updateHealthList != null)
                                    {
                                        updateHealthList = t.updateHealth.updateHealthList;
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
                                updateHealthObject.attackID = 0;
                                updateHealthObject.updateType = UpdateHealthType.attackByBrambles;
                                updateHealthObject.health = h * e.bramblesPropSkill.X;
                                updateHealthList.Add(updateHealthObject);
                                // Replacing the component, rather than only editing the list,
                                // raises the change event that reactive systems on UpdateHealth
                                // need.
                                t.ReplaceUpdateHealth(updateHealthList);
                            }
                        }
                    }
                }
            }
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // Checked again at execution time because the skill may have been switched off or removed
        // after the change was collected; this reads the list without a null check.
        return entity.hasBramblesPropSkill && entity.bramblesPropSkill.isOn && entity.updateHealth.updateHealthList.Count > 0;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.UpdateHealth));
    }
}
