/*
 * Checks that a started battle has five tank entities, each with a game object, and that a
 * position set on the player entity reaches its transform after one frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleStartTests : GameTest
{
    [Fact]
    public void BattleStartsWithViewsAndPositionsReachTheTransforms()
    {
        StartBattle();
        Host.Run(2);
        var tanks = game.GetEntities().Where(e => e.isTank).ToList();
        Assert.Equal(5, tanks.Count);
        Assert.All(tanks, t => Assert.True(t.hasGameObject));
        Player.ReplacePosition(new Vector3(3, 0, 4));
        Host.Frame();
        Assert.Equal(new Vector3(3, 0, 4), Player.gameObject.gameObject.transform.position);
    }
}
