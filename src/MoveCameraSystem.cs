/*
 * Each frame, sets the main camera's whole position from the local player's tank, so any height
 * set elsewhere before this runs is overwritten; with no main camera the frame is skipped.
 */
using Entitas;
using UnityEngine;

/// <summary>
/// Keeps the main camera at a fixed offset from the player's tank.
/// </summary>
public class MoveCameraSystem : IExecuteSystem
{
    /// <summary>
    /// MoveYCameraSystem reads this y as its base height.
    /// </summary>
    public static readonly Vector3 offset = new Vector3(0, 15, -10);
    IGroup<GameEntity> tanks;

    public MoveCameraSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.ID, GameMatcher.Position));
    }

    public void Execute()
    {
        if (Camera.main == null)
        {
            return;
        }
        foreach (GameEntity e in tanks.GetEntities())
        {
            if (e.iD.ID == MyInfoData.ID)
            {
                Camera.main.transform.position = e.position.position + offset;
            }
        }
    }
}
