/*
 * Game-context component with the attack speed that AttackSpeedSystem recomputes.
 */
using Entitas;
[Game]
public class AttackSpeedComponent : IComponent
{
    public float attackSpeed;
}
