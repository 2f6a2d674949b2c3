using Entitas;
using UnityEngine;

/// <summary>
/// AI tanks with the xuliFire skill answer LockFire with a charged volley of one to three shells.
/// </summary>
public class AixuliFireSystem : IExecuteSystem
{
    readonly GameContext gamectx;
    private IGroup<GameEntity> tanks;
    public AixuliFireSystem(Contexts ctx)
    {
        gamectx = ctx.game;
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.AI, GameMatcher.SkillType, GameMatcher.LockFire, GameMatcher.FireTime));
    }

    public void Execute()
    {
        foreach (var tank in tanks.GetEntities())
        {
            if (tank.skillType.skillType == SkillTypeEnum.xuliFire && tank.lockFire.fire
                && FireSystem.Shoot(gamectx, tank, Random.Range(1, 4)))
            {
                tank.ReplaceLockFire(false, tank.lockFire.position);
            }
        }
    }
}
