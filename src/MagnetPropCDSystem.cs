using Entitas;
using UnityEngine;

/// <summary>
/// While a tank's magnet runs, exp pickups within its radius move toward the tank; when the time
/// is up the magnet and its effect go.
/// </summary>
public class MagnetPropCDSystem : IExecuteSystem
{
    /// <summary>
    /// Pull speed in units per second.
    /// </summary>
    const float speed = 15f;
    IGroup<GameEntity> tanks;
    IGroup<GameEntity> props;

    public MagnetPropCDSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.MagnetPropSkill, GameMatcher.Position));
        props = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Prop, GameMatcher.Position));
    }

    public void Execute()
    {
        foreach (GameEntity e in tanks.GetEntities())
        {
            float r = e.magnetPropSkill.r;
            foreach (GameEntity p in props.GetEntities())
            {
                Vector3 d = p.position.position - e.position.position;
                if ((p.prop.type == PropType.Exp || p.prop.type == PropType.MExp) && d.x * d.x + d.z * d.z <= r * r)
                    p.ReplacePosition(Vector3.MoveTowards(p.position.position, e.position.position, speed / FPSCtrl.FPS));
            }
            e.magnetPropSkill.holdOnTime--;
            if (e.magnetPropSkill.holdOnTime <= 0)
            {
                if (e.magnetPropSkill.go != null)
                    Object.Destroy(e.magnetPropSkill.go);
                e.RemoveMagnetPropSkill();
            }
        }
    }
}
