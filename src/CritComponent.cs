/*
 * Game-context float crit value, raised and lowered by the revive buffs.
 */
using Entitas;
[Game]
public class CritComponent : IComponent
{
    public float crit;
}
