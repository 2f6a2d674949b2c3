using Entitas;
using System.Globalization;

/// <summary>
/// Ends the battle once its configured time has passed: the player's battle Score goes to the
/// profile's exp and GameOver is set, once.
/// </summary>
public class GameOverSystem : IExecuteSystem
{
    readonly GameContext gamectx;
    IGroup<GameEntity> tanks;
    float gameTime;
    float time;

    public GameOverSystem(Contexts ctx)
    {
        gamectx = ctx.game;
        tanks = gamectx.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.ID, GameMatcher.Score));
        gameTime = float.Parse(MyInfoData.getGameTimeConfigure(1).time, CultureInfo.InvariantCulture);
    }

    public void Execute()
    {
        if (gamectx.isGameOver)
        {
            return;
        }
        time += 1f / FPSCtrl.FPS;
        if (time < gameTime)
        {
            return;
        }
        foreach (GameEntity e in tanks.GetEntities())
        {
            if (e.iD.ID == MyInfoData.ID)
            {
                PlayerInfoSystem.AddplayerExp(e.score.score);
            }
        }
        gamectx.isGameOver = true;
    }
}
