/*
 * Fire gate: cleared when a bag empties, set again after reloading.
 */
using Entitas;

[Game]
public class TankCanFireComponent : IComponent
{
    public bool canFire;
}
