/*
 * Holds the fire key in a quiet battle and checks that each shot takes one from the bag, firing
 * stops at zero, and the bag refills once the key is let go.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class FiringTests : GameTest
{
    [Fact]
    public void EachShotTakesOneAnEmptyBagStopsAndReloads()
    {
        GameEntity p = StartQuietBattle();
        Input.SetKey(KeyCode.J, true);
        // Only changes are recorded, so the expected 5 down to 0 means one shot per change and
        // none past empty.
        var bag = new List<int> { p.currentBagCount.value };
        for (int i = 0; i < 120; i++)
        {
            Host.Frame();
            if (bag.Last() != p.currentBagCount.value)
                bag.Add(p.currentBagCount.value);
        }
        Assert.Equal(new[] { 5, 4, 3, 2, 1, 0 }, bag);
        // A negative count is expected to come back to 0 within a frame, with firing off.
        p.ReplaceCurrentBagCount(-2);
        Host.Frame();
        Assert.Equal(0, p.currentBagCount.value);
        Assert.False(p.tankCanFire.canFire);
        Input.SetKey(KeyCode.J, false);
        // 50 frames without the key are enough for a full reload to 5.
        Host.Run(50);
        Assert.Equal(5, p.currentBagCount.value);
        Assert.True(p.tankCanFire.canFire);
    }
}
