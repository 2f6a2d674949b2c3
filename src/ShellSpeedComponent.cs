/*
 * Game-context component storing a shell's speed as a float.
 */
using Entitas;
[Game]
public class ShellSpeedComponent : IComponent
{
    public float shellSpeed;
}
