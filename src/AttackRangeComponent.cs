/*
 * Game-context component storing one float attack range for an entity.
 */
using Entitas;
[Game]
public class AttackRangeComponent : IComponent
{
    public float attackRange;
}
