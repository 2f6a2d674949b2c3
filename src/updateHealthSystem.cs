/*
 * Applies each HitCollider entity to its target's health, then destroys the hit entity. Damage
 * from myentity to otherentity is scaled by the target's damDown when present, appended as a
 * negative attackByOther entry to the target's UpdateHealth list, and added to the OutputCount of
 * the Tank-group entity whose ID matches the source. Hits on targets without CurrentHealth, from
 * sources without HurtValue, between entities sharing an ID, or on invincible targets change
 * nothing but are still destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using Entitas;

public class UpdateHealthSystem : ReactiveSystem<GameEntity>
{
    readonly GameContext gamectx;
    /// <summary>
    /// Tank group searched for the entity credited with damage dealt.
    /// </summary>
    IGroup<GameEntity> tank;

    public UpdateHealthSystem(Contexts ctx) : base(ctx.game)
    {
        gamectx = ctx.game;
        tank = gamectx.GetGroup(GameMatcher.Tank);
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var item in entities)
        {
            // Targets already at zero health or below take no more damage or credit; the hit is
            // still destroyed.
            if (item.hitCollider.otherentity.hasCurrentHealth && item.hitCollider.otherentity.currentHealth.currentHealth <= 0)
            {
                item.isDestroy = true;
                continue;
            }

            // The source must have HurtValue, though the amount comes from hitCollider.hurtValue.
            if (item.hitCollider.otherentity.hasCurrentHealth && item.hitCollider.myentity.hasHurtValue)
            {
                if (item.hitCollider.otherentity.iD.ID != item.hitCollider.myentity.iD.ID)
                {
                    // damDown scales the damage; e.g. hurtValue 40 with damDown 0.5 records −20
                    // health and adds 20 to the source tank's OutputCount.
                    if (item.hitCollider.otherentity.hasDamDown)
                    {
                        if (!item.hitCollider.otherentity.isInvincible)
                        {
                            List<UpdateHealthObject> lists = null;
                            // Appends to the target's pending list, so several hits in one frame
                            // all count.
                            if (item.hitCollider.otherentity.hasUpdateHealth)
                            {
                                if (item.hitCollider.otherentity.updateHealth.updateHealthList != null)
                                {
                                    lists = item.hitCollider.otherentity.updateHealth.updateHealthList;
                                }
                                else
                                {
                                    lists = new List<UpdateHealthObject>();
                                }
                            }
                            else
                            {
                                lists = new List<UpdateHealthObject>();
                            }

                            UpdateHealthObject updateHealth = new UpdateHealthObject();

                            updateHealth.attackID = item.hitCollider.myentity.iD.ID;
                            updateHealth.updateType = UpdateHealthType.attackByOther;
                            updateHealth.health = -item.hitCollider.hurtValue * item.hitCollider.otherentity.damDown.value;
                            lists.Add(updateHealth);
                            item.hitCollider.otherentity.ReplaceUpdateHealth(lists);
                            // Linear scan in which only the first tank with the source's ID is
                            // credited; if no tank matches, none is.
                            foreach (var entity in tank.GetEntities())
                            {
                                if (entity.iD.ID == item.hitCollider.myentity.iD.ID)
                                {
                                    entity.ReplaceOutputCount(entity.outputCount.value + item.hitCollider.hurtValue * item.hitCollider.otherentity.damDown.value);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without damDown the full hurtValue is both applied and credited.
                        if (!item.hitCollider.otherentity.isInvincible)
                        {
                            List<UpdateHealthObject> lists = null;

                            if (item.hitCollider.otherentity.hasUpdateHealth)
                            {
                                if (item.hitCollider.otherentity.updateHealth.updateHealthList != null)
                                {
                                    lists = item.hitCollider.otherentity.updateHealth.updateHealthList;
                                }
                                else
                                {
                                    lists = new List<UpdateHealthObject>();
                                }
                            }
                            else
                            {
                                lists = new List<UpdateHealthObject>();
                            }

                            UpdateHealthObject updateHealth = new UpdateHealthObject();

                            updateHealth.attackID = item.hitCollider.myentity.iD.ID;
                            updateHealth.updateType = UpdateHealthType.attackByOther;
                            updateHealth.health = -item.hitCollider.hurtValue;
                            lists.Add(updateHealth);
                            item.hitCollider.otherentity.ReplaceUpdateHealth(lists);
                            foreach (var entity in tank.GetEntities())
                            {
                                if (entity.iD.ID == item.hitCollider.myentity.iD.ID)
                                {
                                    entity.ReplaceOutputCount(entity.outputCount.value + item.hitCollider.hurtValue);
                                    break;
                                }
                            }
                        }
                    }
                   
                    // Records the source's Name and ID on the target, so the source must carry a
                    // Name component.
                    if (!item.hitCollider.otherentity.isInvincible)
                    {
                        item.hitCollider.otherentity.ReplaceHurtByWho(item.hitCollider.myentity.name.name, item.hitCollider.myentity.iD.ID);
                    }
                    
                }
            }
            // Every hit entity is destroyed after one pass, whether it was applied or not.
            item.isDestroy = true;
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasHitCollider;
    }

    /// <summary>
    /// Collects entities as they gain HitCollider, including shells given one directly by
    /// HitColliderSystem.
    /// </summary>
    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.HitCollider));
    }

}
