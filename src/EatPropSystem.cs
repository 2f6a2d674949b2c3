using Entitas;
using UnityEngine;
using System.Globalization;

/// <summary>
/// A tank touching a pickup takes it: heal, exp, a prop skill or the magnet; the pickup is then
/// destroyed.
/// </summary>
public class EatPropSystem : IExecuteSystem
{
    /// <summary>
    /// Reach on x/z between a tank and a pickup.
    /// </summary>
    const float r = 1.5f;
    IGroup<GameEntity> tanks;
    IGroup<GameEntity> props;

    public EatPropSystem(Contexts ctx)
    {
        tanks = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Position));
        props = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Prop, GameMatcher.Position));
    }

    public void Execute()
    {
        foreach (GameEntity e in tanks.GetEntities())
        {
            foreach (GameEntity p in props.GetEntities())
            {
                Vector3 d = p.position.position - e.position.position;
                if (p.isDestroy || d.x * d.x + d.z * d.z > r * r)
                    continue;
                Eat(e, p.prop.type);
                p.isDestroy = true;
            }
        }
    }

    void Eat(GameEntity e, PropType type)
    {
        PropSkillConfigure c = MyInfoData.getPropSkillConfigure(type.ToString());
        switch (type)
        {
            case PropType.Blood:
            case PropType.Health:
                // Adds to a heal still pending, so two pickups in one frame both heal.
                e.ReplaceHealthPropSkill(float.Parse(c.value, CultureInfo.InvariantCulture) + (e.hasHealthPropSkill ? e.healthPropSkill.addHealth : 0), true);
                break;
            case PropType.Exp:
            case PropType.MExp:
                e.ReplaceExp(e.exp.Exp + int.Parse(c.value));
                break;
            case PropType.Grass:
                e.ReplaceGrassPropSkill(Frames(c.holdOnTime), true);
                break;
            case PropType.Mine:
                // Off until the player's prop key puts a mine down.
                e.ReplaceMinePropSkill(int.Parse(c.count), Frames(c.holdOnTime), float.Parse(c.hurt, CultureInfo.InvariantCulture), float.Parse(c.r, CultureInfo.InvariantCulture), false);
                break;
            case PropType.MoreAttack:
                e.ReplaceMoreAttackPropSkill(float.Parse(c.value, CultureInfo.InvariantCulture), Frames(c.holdOnTime), true);
                break;
            case PropType.Brambles:
                e.ReplaceBramblesPropSkill(float.Parse(c.X, CultureInfo.InvariantCulture), float.Parse(c.Z, CultureInfo.InvariantCulture), Frames(c.holdOnTime), true);
                break;
            case PropType.Magnet:
                // A second magnet restarts the time and keeps the effect already shown.
                e.ReplaceMagnetPropSkill(Frames(c.holdOnTime), float.Parse(c.r, CultureInfo.InvariantCulture), e.hasMagnetPropSkill ? e.magnetPropSkill.go : null);
                break;
        }
    }

    /// <summary>
    /// Config times are seconds; the skills count frames.
    /// </summary>
    int Frames(string seconds)
    {
        return (int)(float.Parse(seconds, CultureInfo.InvariantCulture) * FPSCtrl.FPS);
    }
}
