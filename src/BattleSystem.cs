/*
 * Each Execute first ticks and lands the existing drops, then advances the spawn timer, so a new
 * drop starts ticking on the next frame. The Petrifaction radius and time are read from the config
 * as strings at every landing.
 */
using Entitas;
using UnityEngine;
using System.Globalization;

/// <summary>
/// Drops a supply from the air at a random spot every so often; when it lands, every tank within
/// the Petrifaction radius is petrified for the Petrifaction time.
/// </summary>
public class BattleSystem : IExecuteSystem
{
    const float interval = 20f;
    const float fallTime = 3f;
    const float mapHalfSize = 20f;
    readonly GameContext gamectx;
    IGroup<GameEntity> drops;
    IGroup<GameEntity> tanks;
    float time;

    public BattleSystem(Contexts ctx)
    {
        gamectx = ctx.game;
        drops = gamectx.GetGroup(GameMatcher.AllOf(GameMatcher.AirDrop, GameMatcher.Position));
        tanks = gamectx.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Position));
    }

    public void Execute()
    {
        foreach (GameEntity drop in drops.GetEntities())
        {
            // tick is changed in place, not through Replace, so no replaced event fires.
            drop.airDrop.tick--;
            if (drop.airDrop.tick <= 0)
            {
                Land(drop);
            }
        }
        // Subtracting interval rather than zeroing the timer keeps the leftover time, so the
        // spawns stay 20 s apart.
        time += 1f / FPSCtrl.FPS;
        if (time >= interval)
        {
            time -= interval;
            GameEntity e = gamectx.CreateEntity();
            // fallTime is turned into frames; at 30 frames per second, 3 s gives 90 ticks.
            e.AddAirDrop((int)(fallTime * FPSCtrl.FPS));
            e.AddPosition(new Vector3(Random.Range(-mapHalfSize, mapHalfSize), 0, Random.Range(-mapHalfSize, mapHalfSize)));
        }
    }

    void Land(GameEntity drop)
    {
        var config = MyInfoData.getPropSkillConfigure("Petrifaction");
        // The invariant culture makes a '.' decimal point parse the same under any locale, and a
        // malformed value throws.
        float r = float.Parse(config.r, CultureInfo.InvariantCulture);
        int frames = (int)(float.Parse(config.holdOnTime, CultureInfo.InvariantCulture) * FPSCtrl.FPS);
        foreach (GameEntity tank in tanks.GetEntities())
        {
            Vector3 d = tank.position.position - drop.position.position;
            // Compares squared horizontal distance and ignores height; a tank exactly on the
            // radius is caught.
            if (d.x * d.x + d.z * d.z <= r * r)
            {
                // Replace restarts the time of a tank that is already petrified instead of adding
                // to it.
                tank.ReplaceBattlePetrifaction(frames);
            }
        }
        // The clean systems destroy the entity and its view later.
        drop.isDestroy = true;
    }
}
