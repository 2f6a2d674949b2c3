/*
 * Each time a tank's MinePropSkill is added or replaced while on, this drops one mine entity at
 * the tank's position. The mine copies the tank's ID and name, plus the skill's hold time, hurt
 * and r values. The remaining count is then decremented, and the skill is removed at zero.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

public class MineSkillSystem : ReactiveSystem<GameEntity>
{
    Contexts ctx;
    GameObject mine = Resources.Load<GameObject>("");
    public MineSkillSystem(Contexts ctx) : base(ctx.game)
    {
        this.ctx = ctx;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach(GameEntity e in entities)
        {
            // One mine per trigger: a count of 3 needs three triggers to place every mine, and the
            // skill is removed after the third.
            e.minePropSkill.count--;
            GameEntity eCur = ctx.game.CreateEntity();
            eCur.isMine = true;
            eCur.AddHoldOnTime(e.minePropSkill.HoldOnTime);
            eCur.AddPosition(e.position.position);
            eCur.AddID(e.iD.ID);
            eCur.AddName(e.name.name);
            eCur.AddMineValue(e.minePropSkill.hurt, e.minePropSkill.r);
            eCur.isPoolManager = true;
            if (e.minePropSkill.count <= 0)
                e.RemoveMinePropSkill();
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // Reads minePropSkill without a has-check and relies on the component still being present
        // when the system executes.
        return entity.minePropSkill.isOn;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.MinePropSkill));
    }
}
