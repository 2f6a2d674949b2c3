/*
 * Game-context component storing an entity's health as a float.
 */
using Entitas;
[Game]
public class HealthComponent : IComponent
{
    public float Health;
}
