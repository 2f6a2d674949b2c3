using Entitas;
using UnityEngine;

/// <summary>
/// Counts down each tank's FireTime and fires when the player holds the fire button or an AI
/// asks through LockFire (AI tanks with the xuliFire skill fire volleys in AixuliFireSystem).
/// </summary>
public class FireSystem : IExecuteSystem
{
    readonly Contexts ctx;
    private IGroup<GameEntity> tanks;
    public FireSystem(Contexts ctx)
    {
        this.ctx = ctx;
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.FireTime));
    }

    public void Execute()
    {
        foreach (var tank in tanks.GetEntities())
        {
            tank.fireTime.time -= 1f / FPSCtrl.FPS;
            if (tank.iD.ID == MyInfoData.ID && ctx.input.isFireButton)
            {
                Shoot(ctx.game, tank, 0);
            }
            else if (tank.hasLockFire && tank.lockFire.fire && tank.skillType.skillType != SkillTypeEnum.xuliFire)
            {
                if (Shoot(ctx.game, tank, 0))
                {
                    tank.ReplaceLockFire(false, tank.lockFire.position);
                }
            }
        }
    }

    /// <summary>
    /// Fires one shell (count 0) or a charged volley of count shells when the tank can fire and its
    /// FireTime is spent; takes one from the bag and restarts FireTime. False when it cannot fire.
    /// </summary>
    public static bool Shoot(GameContext game, GameEntity tank, int count)
    {
        if (!tank.tankCanFire.canFire || tank.fireTime.time > 0)
        {
            return false;
        }
        for (int i = 1; i <= Mathf.Max(count, 1); i++)
        {
            GameEntity shell = CreateShell(game, tank);
            if (count > 0)
            {
                shell.AddxuliFireShell(count, i);
            }
        }
        tank.ReplaceCurrentBagCount(tank.currentBagCount.value - 1);
        tank.ReplaceFireTime(tank.attackSpeed.attackSpeed);
        return true;
    }

    /// <summary>
    /// A shell at the tank flying toward its lock target, or straight ahead to ShootRange.
    /// </summary>
    static GameEntity CreateShell(GameContext game, GameEntity tank)
    {
        Vector3 pos = tank.position.position;
        Vector3 target = tank.hasLockTarget
            ? tank.lockTarget.now.position.position
            : pos + tank.rotation.rotation * Vector3.forward * tank.shootRange.shootRange;
        GameEntity shell = game.CreateEntity();
        shell.isShell = true;
        shell.AddID(tank.iD.ID);
        shell.AddName(tank.name.name);
        shell.AddPosition(pos);
        shell.AddRotation(Quaternion.LookRotation(target - pos));
        shell.AddTargetPos(pos, target);
        shell.AddCurrentSpeed(tank.shellSpeed.shellSpeed);
        shell.AddShellMaxDist(tank.shellMaxDist.dist);
        shell.AddShootRange(tank.shootRange.shootRange);
        shell.AddAttackRange(tank.attackRange.attackRange);
        shell.AddDaoDan_AttackRangeComponet(tank.daoDan_AttackRangeComponet.value);
        shell.AddShellType(tank.shellType.shelltype);
        shell.AddHurtValue(tank.attack.attack);
        shell.AddDaoDanCrit(tank.daoDanCrit.value);
        shell.AddCrit(tank.crit.crit);
        shell.AddDaoDanAttack(tank.daoDanAttack.value);
        shell.AddTankLockDist(tank.tankLockDist.dist);
        shell.isTankLock = tank.hasLockTarget;
        return shell;
    }
}
