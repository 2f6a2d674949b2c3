/*
 * Game-context component holding an entity's attack as a float; the revive systems add and
 * subtract buffs on it.
 */
using Entitas;
[Game]
public class AttackComponent : IComponent
{
    public float attack;
}
