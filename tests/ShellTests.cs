using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShellTests : GameTest
{
    /// <summary>
    /// The charged volley on the K key, held for held frames; sides: per shell of the volley, -1
    /// bends left, 0 flies straight, 1 bends right.
    /// </summary>
    [Theory]
    [InlineData(1, new[] { 0 })]
    [InlineData(30, new[] { -1, 1 })]
    [InlineData(60, new[] { 0, -1, 1 })]
    public void ShellsStepStraightOrBendInAVolleyAndGainRangeOnce(int held, int[] sides)
    {
        GameEntity p = StartQuietBattle();
        GiveSkill(p, SkillTypeEnum.xuliFire);
        p.ReplaceFireTime(0);
        Input.SetKey(KeyCode.K, true);
        Host.Run(held);
        Input.SetKey(KeyCode.K, false);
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
