using Entitas;
using UnityEngine;

/// <summary>
/// Destroys a shell once it is farther than ShellMaxDist from where it was fired.
/// </summary>
public class ShellDistitySystem : IExecuteSystem
{
    private IGroup<GameEntity> shells;
    public ShellDistitySystem(Contexts ctx)
    {
        shells = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Shell, GameMatcher.Position, GameMatcher.TargetPos, GameMatcher.ShellMaxDist));
    }

    public void Execute()
    {
        foreach (var shell in shells.GetEntities())
        {
            if (Vector3.Distance(shell.position.position, shell.targetPos.startPos) > shell.shellMaxDist.dist)
            {
                shell.isDestroy = true;
            }
        }
    }
}
