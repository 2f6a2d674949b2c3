using Entitas;
using UnityEngine;

/// <summary>
/// A shell hits when it is within one step of its target point (it is put on the point) or when it
/// touches a tank of another ID; a shell with Through on is not stopped by tanks.
/// </summary>
public class CreatHitEntitySystem : IExecuteSystem
{
    private IGroup<GameEntity> shells;
    public CreatHitEntitySystem(Contexts ctx)
    {
        shells = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Shell, GameMatcher.Position, GameMatcher.TargetPos, GameMatcher.CurrentSpeed).NoneOf(GameMatcher.Hit));
    }

    public void Execute()
    {
        foreach (var shell in shells.GetEntities())
        {
            if (Vector3.Distance(shell.position.position, shell.targetPos.targetPos) <= shell.currentSpeed.currentSpeed / FPSCtrl.FPS)
            {
                shell.ReplacePosition(shell.targetPos.targetPos);
                shell.isHit = true;
            }
            else if (!(shell.hasThrough && shell.through.through) && TouchesEnemy(shell))
            {
                shell.isHit = true;
            }
        }
    }

    /// <summary>
    /// Whether the shell is inside the collider of a tank (or wood) with another ID.
    /// </summary>
    public static bool TouchesEnemy(GameEntity shell)
    {
        foreach (var col in Physics.OverlapSphere(shell.position.position, 0f, LayerCtrl.instance.TankMask))
        {
            GameEntity other = col.gameObject.GetEntity();
            if (other != null && other.iD.ID != shell.iD.ID)
            {
                return true;
            }
        }
        return false;
    }
}
