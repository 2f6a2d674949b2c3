using Entitas;
using UnityEngine;

/// <summary>
/// Sets the main camera's height over the player's tank: MoveCameraSystem's offset plus a fixed
/// height for each level past the first.
/// </summary>
public class MoveYCameraSystem : IExecuteSystem
{
    const float heightPerLevel = 0.5f;
    IGroup<GameEntity> tanks;

    public MoveYCameraSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.ID, GameMatcher.Position, GameMatcher.Level));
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
                Vector3 p = Camera.main.transform.position;
                p.y = e.position.position.y + MoveCameraSystem.offset.y + (e.level.level - 1) * heightPerLevel;
                Camera.main.transform.position = p;
            }
        }
    }
}
