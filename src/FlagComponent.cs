/*
 * Game-context component storing a flag name as a string.
 */
using Entitas;
[Game]
public class FlagComponent : IComponent
{
    public string flagName;
}
