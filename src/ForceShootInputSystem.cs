using Entitas;
using UnityEngine;

/// <summary>
/// The local player's xuliFire skill: holding the skill button charges, releasing it fires a
/// volley of one shell, two after a second held, three after two seconds.
/// </summary>
public class ForceShootInputSystem : IExecuteSystem
{
    readonly GameContext gamectx;
    private IGroup<GameEntity> tanks;
    private int held;
    public ForceShootInputSystem(Contexts ctx)
    {
        gamectx = ctx.game;
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.SkillType, GameMatcher.SkillPutDown, GameMatcher.FireTime));
    }

    public void Execute()
    {
        foreach (var tank in tanks.GetEntities())
        {
            if (tank.iD.ID != MyInfoData.ID || tank.skillType.skillType != SkillTypeEnum.xuliFire)
            {
                continue;
            }
            if (tank.skillPutDown.skillPutDowntype == SkillPutDownType.Down)
            {
                held++;
            }
            else if (tank.skillPutDown.skillPutDowntype == SkillPutDownType.Up)
            {
                FireSystem.Shoot(gamectx, tank, Mathf.Min(3, 1 + held / FPSCtrl.FPS));
                held = 0;
            }
        }
    }
}
