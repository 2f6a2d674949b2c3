/*
 * Game-context component storing one float value for shells.
 */
using Entitas;
[Game]
public class ShellUpShootRangeComponent : IComponent
{
    public float value;
}
