using Entitas;
using UnityEngine;

/// <summary>
/// A shell with Elastic on that would fly into scenery within its next step bounces back off it
/// once: it turns round, its target point is mirrored behind the hit point and Elastic goes off.
/// </summary>
public class ElasticSystem : IExecuteSystem
{
    private IGroup<GameEntity> shells;
    public ElasticSystem(Contexts ctx)
    {
        shells = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Shell, GameMatcher.Elastic, GameMatcher.Position, GameMatcher.Rotation, GameMatcher.TargetPos, GameMatcher.CurrentSpeed));
    }

    public void Execute()
    {
        foreach (var shell in shells.GetEntities())
        {
            Vector3 dir = shell.rotation.rotation * Vector3.forward;
            RaycastHit hit;
            if (shell.elastic.elastic && Physics.Raycast(new Ray(shell.position.position, dir), out hit,
                    shell.currentSpeed.currentSpeed / FPSCtrl.FPS, LayerCtrl.instance.SceneMask))
            {
                shell.ReplaceRotation(Quaternion.LookRotation(-dir));
                shell.ReplaceTargetPos(shell.targetPos.startPos,
                    hit.point - dir * Vector3.Distance(hit.point, shell.targetPos.targetPos));
                shell.ReplaceElastic(false);
            }
        }
    }
}
