using Entitas;
using UnityEngine;

/// <summary>
/// The prop key L puts down one of the local player's mines; PropCtrl marks the cooldown that
/// follows, which lasts PropCtrlTime frames.
/// </summary>
public class PropInputSystem : IExecuteSystem
{
    private IGroup<GameEntity> tanks;
    public PropInputSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.PropCtrlTime));
    }

    public void Execute()
    {
        foreach (var tank in tanks.GetEntities())
        {
            if (tank.iD.ID != MyInfoData.ID)
            {
                continue;
            }
            if (tank.isPropCtrl)
            {
                tank.ReplacePropCtrlCurrentTime(tank.propCtrlCurrentTime.cd - 1);
                if (tank.propCtrlCurrentTime.cd <= 0)
                {
                    tank.isPropCtrl = false;
                }
            }
            else if (Input.GetKeyDown(KeyCode.L) && tank.hasMinePropSkill)
            {
                // MineSkillSystem places the mine when it sees the skill switched on.
                MinePropSkillComponent mine = tank.minePropSkill;
                tank.ReplaceMinePropSkill(mine.count, mine.HoldOnTime, mine.hurt, mine.r, true);
                tank.isPropCtrl = true;
                tank.ReplacePropCtrlCurrentTime(tank.propCtrlTime.cd);
            }
        }
    }
}
