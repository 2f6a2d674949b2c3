/*
 * Each frame, steps down the reload wait of every tank that cannot fire and has an empty bag. When
 * the wait runs out, it refills the bag from BagCount, reopens firing and restarts the wait from
 * reload config 1, which is read once at construction.
 */
using Entitas;
using UnityEngine;
using System.Globalization;
/// <summary>
/// 补充自动炮弹
/// </summary>
public class BagCountUpdateSystem : IExecuteSystem, ISystem
{
    readonly GameContext gamecontext;
    private IGroup<GameEntity> group;

    private ReLoadConfigure config;
    private float cd;
    public BagCountUpdateSystem(Contexts ctx)
    {
        gamecontext = ctx.game;
        group = gamecontext.GetGroup(GameMatcher.AllOf(GameMatcher.Tank,GameMatcher.CurrentBagCount,GameMatcher.TankCanFire));
        config = MyInfoData.getReLoadConfigure(1);
    }

    public void Execute()
    {
        foreach (var tank in group.GetEntities())
        {
            if (tank.tankCanFire.canFire == false && tank.currentBagCount.value <= 0)
            {
                // The count runs in frames: a wait of 1.0 s at FPS 30 becomes 30, then 29, and is
                // stored back as about 0.967 s.
                cd = tank.bagCountCD.cd* FPSCtrl.FPS;
                cd-=1;
                tank.ReplaceBagCountCD(cd/FPSCtrl.FPS);
                if (tank.bagCountCD.cd <= 0)
                {
                    tank.ReplaceCurrentBagCount(tank.bagCount.bagCount);
                    tank.tankCanFire.canFire = true;  
                    tank.ReplaceBagCountCD(float.Parse(config.time, CultureInfo.InvariantCulture));
                }
            }
        }
    }
}
