using Entitas;
using UnityEngine;

/// <summary>
/// Sets the local player's move direction from the axes and the W/S input: a unit vector on x/z,
/// or zero when nothing is pressed.
/// </summary>
public class JoystickInputSystem : IExecuteSystem
{
    readonly InputContext inputctx;
    private IGroup<GameEntity> tanks;
    public JoystickInputSystem(Contexts ctx)
    {
        inputctx = ctx.input;
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Velocity));
    }

    public void Execute()
    {
        foreach (var tank in tanks.GetEntities())
        {
            if (tank.iD.ID == MyInfoData.ID)
            {
                float v = Input.GetAxis("Vertical") + (inputctx.isInputW ? 1f : 0f) - (inputctx.isInputS ? 1f : 0f);
                Vector3 dir = new Vector3(Input.GetAxis("Horizontal"), 0f, Mathf.Clamp(v, -1f, 1f));
                tank.ReplaceVelocity(dir.normalized);
            }
        }
    }
}
