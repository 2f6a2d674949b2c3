/*
 * On a Tab press it finds the local tank and the current pick. Among other living tanks within
 * lock range, it takes the one with the smallest ID above the old pick's ID, wrapping to the
 * smallest ID in range.
 */
using Entitas;
using UnityEngine;

/// <summary>
/// The player's own pick: Tab marks the next enemy tank (by ID, wrapping) within the player's
/// TankLockArea as TankLocked and puts the player in manual lock.
/// </summary>
public class ManualLockCastSystem : IExecuteSystem
{
    IGroup<GameEntity> tanks;
    public ManualLockCastSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.ID, GameMatcher.Position));
    }

    public void Execute()
    {
        if (!Input.GetKeyDown(KeyCode.Tab))
        {
            return;
        }
        GameEntity[] all = tanks.GetEntities();
        GameEntity me = null;
        GameEntity old = null;
        foreach (GameEntity t in all)
        {
            if (t.iD.ID == MyInfoData.ID) me = t;
            if (t.isTankLocked) old = t;
        }
        if (me == null)
        {
            return;
        }
        // With no old pick, int.MinValue lets any ID count as next. Example: in-range IDs 2, 5 and
        // 7 with old pick 5 give 7; with old pick 7 no ID is higher, so the wrap below picks 2.
        int after = old == null ? int.MinValue : old.iD.ID;
        GameEntity first = null;
        GameEntity next = null;
        foreach (GameEntity t in all)
        {
            if (t == me || t.currentHealth.currentHealth <= 0
                || Vector3.Distance(me.position.position, t.position.position) > me.tankLockArea.value)
            {
                continue;
            }
            if (first == null || t.iD.ID < first.iD.ID) first = t;
            if (t.iD.ID > after && (next == null || t.iD.ID < next.iD.ID)) next = t;
        }
        if (next == null) next = first;
        // With no living tank in range, the old pick and the manual lock are left as they are.
        if (next == null)
        {
            return;
        }
        if (old != null) old.isTankLocked = false;
        next.isTankLocked = true;
        me.isTankManualLock = true;
    }
}
