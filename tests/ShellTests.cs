using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShellTests : GameTest
{
    /// <summary>
    /// sides: per shell of the volley, -1 bends left, 0 flies straight, 1 bends right.
    /// </summary>
    [Theory]
    [InlineData(0, new[] { 0 })]
    [InlineData(2, new[] { -1, 1 })]
    [InlineData(3, new[] { 0, -1, 1 })]
    public void ShellsStepStraightOrBendInAVolleyAndGainRangeOnce(int count, int[] sides)
    {
        GameEntity p = StartQuietBattle();
        p.ReplaceFireTime(0);
        FireSystem.Shoot(game, p, count);
        Host.Run(4);
        var shells = game.GetEntities().Where(e => e.isShell)
            .OrderBy(e => e.hasxuliFireShell ? e.xuliFireShell.nowValue : 0).ToList();
        Assert.Equal(sides, shells.Select(s => Math.Sign(Math.Round(s.position.position.x - 100, 3))));
        foreach (GameEntity s in shells)
        {
            bool straight = Math.Abs(s.position.position.x - 100) < 1e-3;
            Assert.Equal(straight ? 10 : 13, s.shootRange.shootRange);
            Assert.True(!straight || Math.Abs(s.position.position.z - 3) < 1e-3);
        }
    }
}
