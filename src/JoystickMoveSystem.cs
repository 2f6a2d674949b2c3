using Entitas;
using UnityEngine;

/// <summary>
/// Moves every tank one frame along its Velocity at its total speed and turns it to face that way,
/// unless it may not move, is petrified or is charging.
/// </summary>
public class JoystickMoveSystem : IExecuteSystem
{
    private IGroup<GameEntity> tanks;
    public JoystickMoveSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Velocity, GameMatcher.Position, GameMatcher.MoveSpeed, GameMatcher.ExtraSpeed));
    }

    public void Execute()
    {
        foreach (var tank in tanks.GetEntities())
        {
            Vector3 dir = tank.velocity.value;
            if (dir == Vector3.zero || tank.tankDontMove.value || tank.hasBattlePetrifaction || tank.hasCharging)
            {
                continue;
            }
            float speed = (tank.moveSpeed.speed + tank.extraSpeed.extraSpeed + tank.extraSpeed.levelSpeed) * (1f + tank.extraSpeed.percent);
            tank.ReplacePosition(tank.position.position + dir * speed / FPSCtrl.FPS);
            tank.ReplaceRotation(Quaternion.LookRotation(dir));
        }
    }
}
