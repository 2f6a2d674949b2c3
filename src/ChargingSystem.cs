using Entitas;
using UnityEngine;

/// <summary>
/// Moves a charging tank forward by its charge speed each frame, never past the distance left.
/// </summary>
public class ChargingSystem : IExecuteSystem
{
    private IGroup<GameEntity> tanks;
    public ChargingSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Charging, GameMatcher.Position, GameMatcher.Rotation));
    }

    public void Execute()
    {
        foreach (var tank in tanks.GetEntities())
        {
            float step = Mathf.Min(tank.charging.speed / FPSCtrl.FPS, tank.charging.distance);
            tank.ReplacePosition(tank.position.position + tank.rotation.rotation * Vector3.forward * step);
        }
    }
}
