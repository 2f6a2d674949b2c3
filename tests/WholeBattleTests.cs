/*
 * Drives the configured battle frame by frame through Host, using group listeners to count
 * non-player shells, props and game-over events, then checks the camera follow, when the battle
 * ends and that the score reaches the stored experience.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The whole configured battle, start to end, with the player holding fire.
/// </summary>
public class WholeBattleTests : GameTest
{
    [Fact]
    public void TheBattleRunsToItsEndAndTheScoreReachesTheProfile()
    {
        StartBattle();
        GameEntity[] ais = game.GetEntities().Where(e => e.isAI).ToArray();
        Vector3[] from = ais.Select(e => e.position.position).ToArray();
        int aiShells = 0, props = game.GetGroup(GameMatcher.Prop).count, overs = 0, score = 0;
        // A shell counts only when its ID differs from the player's.
        game.GetGroup(GameMatcher.AllOf(GameMatcher.Shell, GameMatcher.ID)).OnEntityAdded += e => aiShells += e.iD.ID == MyInfoData.ID ? 0 : 1;
        game.GetGroup(GameMatcher.Prop).OnEntityAdded += e => props++;
        game.GetGroup(GameMatcher.GameOver).OnEntityAdded += e =>
        {
            overs++;
            score = Player.score.score;
        };
        Input.SetKey(KeyCode.J, true);
        Host.Run(179 * FPSCtrl.FPS);
        Assert.False(game.isGameOver);
        Vector3 d = Camera.main.transform.position - Player.position.position;
        Assert.Equal(MoveCameraSystem.offset.z, d.z, 3);
        Assert.Equal(0f, d.x, 3);
        // Not over after 179 seconds of frames but over 31 frames later, which pins the end
        // between those points.
        Host.Run(31);
        Assert.True(game.isGameOver);
        Host.Run(30);
        Assert.Equal(1, overs);
        // Props starts at the initial count and grows on each add, so exceeding the current count
        // means some were removed.
        Assert.True(props > game.GetGroup(GameMatcher.Prop).count);
        Assert.True(aiShells > 0);
        Assert.All(ais.Select((e, i) => e.position.position != from[i]), Assert.True);
        Assert.Contains(game.GetEntities(), e => e.isTank && e.level.level > 1);
        Assert.True(score > 0);
        Assert.Equal(score, PlayerInfoSystem.playerExp.Value);
    }

    [Fact]
    public void NothingRunsOnceTheBattleIsOver()
    {
        GameEntity p = StartQuietBattle();
        for (int f = 0; !game.isGameOver; f++)
        {
            // Fails if the battle outlasts 181 seconds of frames.
            Assert.True(f < 181 * FPSCtrl.FPS);
            Host.Frame();
        }
        // With fire time reset and J held, the bag count must stay at 5, so no shot is taken after
        // game over.
        p.ReplaceFireTime(0);
        Input.SetKey(KeyCode.J, true);
        Host.Run(30);
        Assert.Equal(5, p.currentBagCount.value);
    }
}
