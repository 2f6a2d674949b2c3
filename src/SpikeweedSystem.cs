/*
 * Counts frames and, every FPSCtrl.FPS frames, adds one health loss to the UpdateHealth list of
 * each tank for each spikeweed patch it stands in.
 */
using Entitas;
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Once a second, each tank standing in a spikeweed patch takes the configured damage.
/// </summary>
public class SpikeweedSystem : IExecuteSystem
{
    IGroup<GameEntity> tanks;
    IGroup<GameEntity> spikeweeds;
    int frame;

    public SpikeweedSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Position));
        spikeweeds = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Spikeweed, GameMatcher.Patch, GameMatcher.Position));
    }

    public void Execute()
    {
        // With FPS 30 the damage falls on the 30th call, then the count restarts from zero.
        if (++frame < FPSCtrl.FPS)
            return;
        frame = 0;
        // Invariant culture keeps a decimal point readable under any locale.
        float hurt = float.Parse(MyInfoData.getPropSkillConfigure("Spikeweed").value, CultureInfo.InvariantCulture);
        foreach (GameEntity e in tanks.GetEntities())
        {
            foreach (GameEntity s in spikeweeds.GetEntities())
            {
                Vector3 d = e.position.position - s.position.position;
                // Only x and z count: with r 3 and an offset of (2, 5, 2), 4 + 4 = 8 is within 9,
                // so the tank is hit.
                if (d.x * d.x + d.z * d.z > s.patch.r * s.patch.r)
                    continue;
                // Appending keeps entries already queued; a tank in two overlapping patches gets
                // two.
                List<UpdateHealthObject> list = e.hasUpdateHealth && e.updateHealth.updateHealthList != null
                    ? e.updateHealth.updateHealthList : new List<UpdateHealthObject>();
                UpdateHealthObject o = new UpdateHealthObject();
                // No attacking tank; thorn damage, so the thorns skill does not scale or reflect it.
                o.attackID = 0;
                o.updateType = UpdateHealthType.attackByBrambles;
                o.health = -hurt;
                list.Add(o);
                e.ReplaceUpdateHealth(list);
            }
        }
    }
}
