/*
 * Game-context component storing a shell's maximum distance as a float.
 */
using Entitas;
[Game]
public class ShellMaxDistComponent : IComponent
{
    public float dist;
}
