/*
 * Whenever a tank's LockTarget is added or replaced, resets its TankLockTimer to lockCD from lock
 * config 1, which is fetched again for every batch. It also writes the tank ID and that value with
 * Debug.LogError.
 */
using Entitas;
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
public class ChangeLockSystem : ReactiveSystem<GameEntity>
{
    readonly GameContext gamectx;
    private LockCDConfigure config;
    public ChangeLockSystem(Contexts ctx) : base(ctx.game)
    {
        this.gamectx = ctx.game;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        config=MyInfoData.getLockCDConfigure(1);
        foreach (var item in entities)
        {
            // Replace adds TankLockTimer if it is missing, so a tank that has just started locking
            // gets its timer here.
            item.ReplaceTankLockTimer(float.Parse(config.lockCD, CultureInfo.InvariantCulture));
            Debug.LogError(item.iD.ID+":"+float.Parse(config.lockCD, CultureInfo.InvariantCulture));
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasLockTarget;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank,GameMatcher.LockTarget));
    }
}
