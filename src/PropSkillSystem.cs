/*
 * Counts down timed props and buffs on every Execute call. Grass entities lose a hold tick and are
 * flagged for destruction at zero, while mines lose a tick and call Bomb on their MineCtrl at
 * zero. Active brambles and more-attack skills lose a tick and are removed when they expire, and
 * the more-attack expiry also zeroes the attack-speed buff first. Battle petrifaction counts down
 * and is removed the same way. The groups are fetched once in the constructor and update as
 * entities change.
 */
using Entitas;

public class PropSkillSystem : IInitializeSystem,IExecuteSystem
{
    IGroup<GameEntity> grasss;
    IGroup<GameEntity> mine;
    IGroup<GameEntity> tankBrambles;
    IGroup<GameEntity> tankMoreAttack;
    IGroup<GameEntity> tankPet;
    public PropSkillSystem(Contexts ctx)
    {
        grasss = ctx.game.GetGroup(GameMatcher.AllOf( GameMatcher.GrassP,GameMatcher.GameObject));
        mine = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Mine, GameMatcher.GameObject));
        tankBrambles = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.BramblesPropSkill));
        tankMoreAttack = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.MoreAttackPropSkill));
        tankPet = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.BattlePetrifaction));
    }

    public void Execute()
    {
        // GetEntities returns an array snapshot, so removing components inside these loops does
        // not disturb iteration.
        foreach(GameEntity e in grasss.GetEntities())
        {
            if (e.hasHoldOnTime)
            {
                // The pre-decrement result is stored through Replace, which raises a change event;
                // the mines below decrement in place and raise none.
                e.ReplaceHoldOnTime(--e.holdOnTime.value);
                if (e.holdOnTime.value <= 0)
                {
                    e.isDestroy = true;
                }
            }
        }
        foreach(GameEntity e in mine.GetEntities())
        {
            if (e.hasHoldOnTime)
            {
                e.holdOnTime.value--;
                if (e.holdOnTime.value <= 0)
                {
                    // Runs on any frame where the counter is at or below zero while the mine is
                    // still in the group.
                    e.gameObject.gameObject.GetComponent<MineCtrl>().Bomb();
                }
            }
        }
        foreach(GameEntity e in tankBrambles.GetEntities())
        {
            // The timer runs only while isOn is set; a skill that is off never expires here.
            if (e.bramblesPropSkill.isOn)
            {
                e.bramblesPropSkill.holdOnTime--;
                if(e.bramblesPropSkill.holdOnTime <= 0)
                {
                    e.RemoveBramblesPropSkill();
                }
            }
        }

        foreach(GameEntity e in tankMoreAttack.GetEntities())
        {
            if (e.moreAttackPropSkill.isOn)
            {
                e.moreAttackPropSkill.holdOnTime--;
                if (e.moreAttackPropSkill.holdOnTime <= 0)
                {
                    // Zeroing the buff before removal triggers AttackSpeedSystem, which sets
                    // AttackSpeed back to the base speed.
                    e.ReplaceMoreAttackSpeed(e.moreAttackSpeed.AttackSpeed, 0);
                    e.RemoveMoreAttackPropSkill();
                }
            }
        }
        foreach(GameEntity e in tankPet.GetEntities())
        {
            if (e.hasBattlePetrifaction)
            {
                e.battlePetrifaction.holdOnTime--;
                if (e.battlePetrifaction.holdOnTime <= 0)
                {
                    e.RemoveBattlePetrifaction();
                }
            }
        }
    }

    public void Initialize()
    {
    }
}
