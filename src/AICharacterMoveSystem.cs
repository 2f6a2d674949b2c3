using Entitas;
using UnityEngine;

/// <summary>
/// Points each AI's Velocity at its target until the target is within ShootRange, then stops it.
/// </summary>
public class AICharacterMoveSystem : IExecuteSystem
{
    IGroup<GameEntity> ais;

    public AICharacterMoveSystem(Contexts ctx)
    {
        ais = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.AI, GameMatcher.Position));
    }

    public void Execute()
    {
        foreach (GameEntity e in ais.GetEntities())
        {
            Vector3 dir = Vector3.zero;
            if (e.hasAITarget)
            {
                dir = e.aITarget.position - e.position.position;
                dir.y = 0;
                dir = dir.magnitude > e.shootRange.shootRange ? dir.normalized : Vector3.zero;
            }
            e.ReplaceVelocity(dir);
        }
    }
}
