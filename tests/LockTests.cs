/*
 * Drives lock-on in a quiet battle with the player at (100,0,0), adding enemies at 105 (farther)
 * and 103 (nearer). The player's lockTarget, tankLockTimer and manual-lock flags are read after
 * counted frames, measured against a lock CD of 0.5.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>
/// Automatic lock-on: TankLockCastSystem picks the nearest enemy, LockTargetSystem and
/// ChangeLockSystem time the switch to a new one.
/// </summary>
public class LockTests : GameTest
{
    static int Now
    {
        get { return Player.lockTarget.now.iD.ID; }
    }

    [Fact]
    public void ANearerTankTakesOverTheLockOnlyAfterTheLockCD()
    {
        StartQuietBattle();
        AddTank(2, new Vector3(105, 0, 0));
        // AddTank runs a frame, so the first enemy is locked at once, with no wait for the CD.
        Assert.Equal(2, Now);
        AddTank(3, new Vector3(103, 0, 0));
        // 15 frames are not enough for the nearer tank 3 to take over; the 16th frame completes
        // the switch.
        Host.Run(15);
        Assert.Equal(2, Now);
        Host.Frame();
        Assert.Equal(3, Now);
    }

    [Fact]
    public void TheTimerHoldsAtTheCDUntilAnotherTankIsPendingAndAGoneTargetIsDropped()
    {
        StartQuietBattle();
        GameEntity a = AddTank(2, new Vector3(105, 0, 0));
        Host.Run(5);
        // With a single candidate, the timer rests at the CD value instead of counting.
        Assert.Equal(0.5f, Player.tankLockTimer.timer);
        GameEntity b = AddTank(3, new Vector3(103, 0, 0));
        Host.Run(5);
        Assert.Equal(3, Player.lockTarget.later.iD.ID);
        // Once tank 3 is pending as later, the timer counts down from 0.5.
        Assert.InRange(Player.tankLockTimer.timer, 0.3f, 0.4f);
        // Moving the pending tank out of reach returns the timer to 0.5 and keeps the lock on 2.
        b.ReplacePosition(new Vector3(120, 0, 0));
        Host.Run(20);
        Assert.Equal(2, Now);
        Assert.Equal(0.5f, Player.tankLockTimer.timer);
        b.ReplacePosition(new Vector3(103, 0, 0));
        // With the current target destroyed, the pending tank takes the lock within two frames.
        a.isDestroy = true;
        Host.Run(2);
        Assert.Equal(3, Now);
        // When the only remaining target leaves reach, the lock is dropped entirely.
        b.ReplacePosition(new Vector3(120, 0, 0));
        Host.Frame();
        Assert.False(Player.hasLockTarget);
    }

    [Fact]
    public void TheLockCDReadsTheSameWhereTheDecimalSeparatorIsAComma()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // This culture writes decimals with a comma; the CD is still expected to read as 0.5. The
        // finally block restores the culture for later tests.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            StartQuietBattle();
            AddTank(2, new Vector3(105, 0, 0));
            Host.Run(5);
            Assert.Equal(0.5f, Player.tankLockTimer.timer);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void APickEndsWithItsTargetsDeath()
    {
        GameEntity p = StartQuietBattle();
        // A 200 lock area puts the tank at 105 within reach of the Tab pick.
        p.ReplaceTankLockArea(200f);
        GameEntity t = AddTank(2, new Vector3(105, 0, 0));
        Input.SetKey(KeyCode.Tab, true);
        Host.Frame();
        Input.SetKey(KeyCode.Tab, false);
        Assert.True(t.isTankLocked && p.isTankManualLock);
        t.isInvincible = false;
        Hit(p, t, 100);
        // One more frame after the fatal hit lets the death clear both flags.
        Host.Frame();
        Assert.False(t.isTankLocked || p.isTankManualLock);
    }
}
