using Entitas;
using UnityEngine;

/// <summary>
/// Turns the keys into the frame's input: J fires, W and S drive, K is the skill button of the
/// local player's tank (Down while held, Up in the frame it is released).
/// </summary>
public class InputSystem : IExecuteSystem
{
    readonly InputContext inputctx;
    private IGroup<GameEntity> tanks;
    public InputSystem(Contexts ctx)
    {
        inputctx = ctx.input;
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.SkillPutDown));
    }

    public void Execute()
    {
        inputctx.isFireButton = Input.GetKey(KeyCode.J);
        inputctx.isInputW = Input.GetKey(KeyCode.W);
        inputctx.isInputS = Input.GetKey(KeyCode.S);
        foreach (var tank in tanks.GetEntities())
        {
            if (tank.iD.ID == MyInfoData.ID)
            {
                if (Input.GetKey(KeyCode.K))
                {
                    tank.ReplaceSkillPutDown(SkillPutDownType.Down);
                }
                else if (Input.GetKeyUp(KeyCode.K))
                {
                    tank.ReplaceSkillPutDown(SkillPutDownType.Up);
                }
                else
                {
                    tank.ReplaceSkillPutDown(SkillPutDownType.None);
                }
            }
        }
    }
}
