/*
 * Each frame, for every locking tank whose pending target differs from its current one, counts
 * TankLockTimer down by one frame. At zero it makes the pending target current. In every other
 * case the timer is held at lockCD from config 1.
 */
using Entitas;
using System.Globalization;

public class LockTargetSystem : IExecuteSystem
{
    readonly GameContext gamectx;
    private IGroup<GameEntity> tanks;
    private LockCDConfigure config;
    private int timer;
    public LockTargetSystem(Contexts ctx)
    {
        this.gamectx = ctx.game;
        tanks = gamectx.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.LockTarget));
        config=MyInfoData.getLockCDConfigure(1);
    }
    public void Execute()
    {
        foreach (GameEntity item in tanks.GetEntities())
        {
            if (item.lockTarget.now.hasID && item.lockTarget.later.hasID && item.lockTarget.now.iD.ID != item.lockTarget.later.iD.ID)
            {
                // The int cast drops the fraction: 0.49 s at FPS 30 is 14.7, which is truncated to
                // 14 and then stepped to 13.
                timer =(int)( item.tankLockTimer.timer* FPSCtrl.FPS);
                timer--;
                if (timer <= 0)
                {
                    timer = 0;
                    item.ReplaceLockTarget(item.lockTarget.later,item.lockTarget.later);
                }
                item.ReplaceTankLockTimer((float)timer / FPSCtrl.FPS);
            }
            else
            {
                item.ReplaceTankLockTimer(float.Parse(config.lockCD, CultureInfo.InvariantCulture));
            }
        } 
    }


}
