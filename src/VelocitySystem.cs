/*
 * Moves shell entities one frame at a time. Shells without xuliFireShell fly straight along their
 * GameObject's forward axis. For shells with it, count and nowValue pick a straight or a bending
 * path. A bending shell gains 3 extra shoot range once. After that, each frame it turns to face
 * its TargetPos and veers off that line by an angle that shrinks as it nears the target. The
 * Vector3 fields are per-call scratch and carry nothing between entities.
 */
using Entitas;
using UnityEngine;

public class VelocitySystem : IExecuteSystem, ISystem
{
    readonly GameContext gamectx;
    private IGroup<GameEntity> group;
    private Vector3 pos = Vector3.zero;
    private Vector3 targetPosShellCirclePath = Vector3.zero;
    private Vector3 eulerAngleShellCirclePath = Vector3.zero;
    private Vector3 posShellCirclePath = Vector3.zero;
    public VelocitySystem(Contexts ctx)
    {
        gamectx = ctx.game;
        group = gamectx.GetGroup(GameMatcher.AllOf(GameMatcher.CurrentSpeed, GameMatcher.Position, GameMatcher.GameObject,GameMatcher.Shell,GameMatcher.TargetPos));
    }

    public void Execute()
    {

        foreach (var item in group.GetEntities())
        {
            if (item.hasxuliFireShell)
            {
                // With count 1 the shell flies straight. With count 2, nowValue 1 bends with a
                // negative yaw and nowValue 2 with a positive one. Count 3 adds a straight shell
                // at nowValue 1 and moves the two bends to 2 and 3. Count 0, any other count or an
                // unlisted nowValue leaves the shell unmoved this frame.
                switch (item.xuliFireShell.count)
                {
                    case 0:
                        break;
                    case 1:
                        ShellLinePath(item);
                        break;
                    case 2:
                        
                        switch (item.xuliFireShell.nowValue)
                        {
                            case 1:
                                ShellCirclePath(item, false, 50f);
                                break;
                            case 2:
                                ShellCirclePath(item, true, 50f);
                                break;
                        }
                        
                        break;
                    case 3:
                        switch (item.xuliFireShell.nowValue)
                        {
                            case 1:
                                ShellLinePath(item);
                                break;
                            case 2:
                                ShellCirclePath(item, false, 50f);
                                break;
                            case 3:
                                ShellCirclePath(item, true, 50f);
                                break;
                        }
                        break;
                }
            }
            else
            {
                ShellLinePath(item);
            }
        }
    }


    void ShellLinePath(GameEntity item)
    {
        pos = item.position.position;

        // Steps speed ÷ FPS along transform.forward, not along the Rotation component: a speed of
        // 15 at FPS 30 moves the shell 0.5 units per frame.
        item.ReplacePosition(
            pos + item.gameObject.gameObject.transform.forward * item.currentSpeed.currentSpeed *
            (1f / FPSCtrl.FPS));
    }

    void ShellCirclePath(GameEntity item, bool right, float angle)
    {
        if (item.isTankLock)
        {
            // The hasShellUpShootRange guard limits the +3 range bonus to a shell's first bending
            // frame; a locking shell also gets the bonus on TankLockDist.
            if (!item.hasShellUpShootRange)
            {
                item.AddShellUpShootRange(3f);
                item.ReplaceTankLockDist(item.tankLockDist.dist+item.shellUpShootRange.value);
                item.ReplaceShootRange(item.shootRange.shootRange + item.shellUpShootRange.value);
            }
        }
        else
        {
            if (!item.hasShellUpShootRange)
            {
                item.AddShellUpShootRange(3f);
                item.ReplaceShootRange(item.shootRange.shootRange + item.shellUpShootRange.value);
            }
        }

        posShellCirclePath = item.position.position;
        targetPosShellCirclePath = item.targetPos.targetPos;
        // LookAt may tilt the transform up or down; only the yaw is kept, so the shell stays
        // level.
        item.gameObject.gameObject.transform.LookAt(targetPosShellCirclePath);
        eulerAngleShellCirclePath = item.gameObject.gameObject.transform.rotation.eulerAngles;
        eulerAngleShellCirclePath = new Vector3(0, eulerAngleShellCirclePath.y, 0);
        item.ReplaceRotation(Quaternion.Euler(eulerAngleShellCirclePath));

        float angles;
        
        if (right)
        {
            // The bend is the full angle while the target is at least shellMaxDist away and
            // shrinks linearly after that. At 10 units of a 20-unit max with angle 50 it is 25
            // degrees; at 30 units it stays at 50.
            angles = Mathf.Min(1f, Vector3.Distance(posShellCirclePath, targetPosShellCirclePath) /
                                   item.shellMaxDist.dist)* angle;
        }
        else
        {
            angles = -Mathf.Min(1f, Vector3.Distance(posShellCirclePath, targetPosShellCirclePath) /
                                   item.shellMaxDist.dist)* angle;
        }
        
        
        // The offset is added on top of the facing yaw each frame, so the shell heads off-target
        // by a smaller angle as it closes in.
        item.ReplaceRotation(item.rotation.rotation * Quaternion.Euler(0f, Mathf.Clamp(angles, -angle, angle), 0f));
        // Steps along the new bent Rotation; the transform still holds the LookAt result.
        item.ReplacePosition(posShellCirclePath +
                             item.rotation.rotation * Vector3.forward * item.currentSpeed.currentSpeed *
                             (1f / FPSCtrl.FPS));
    }
}
