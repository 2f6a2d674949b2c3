using Entitas;

/// <summary>
/// Takes each frame's charge step off the distance left and ends the charge once it is covered.
/// </summary>
public class ChargingDistSystem : IExecuteSystem
{
    private IGroup<GameEntity> tanks;
    public ChargingDistSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Charging));
    }

    public void Execute()
    {
        foreach (var tank in tanks.GetEntities())
        {
            float distance = tank.charging.distance - tank.charging.speed / FPSCtrl.FPS;
            if (distance <= 0)
            {
                tank.RemoveCharging();
            }
            else
            {
                tank.ReplaceCharging(tank.charging.speed, distance);
            }
        }
    }
}
