/*
 * Game-context component storing a shoot range as a float.
 */
using Entitas;
[Game]
public class ShootRangeComponent : IComponent
{
    public float shootRange;
}
