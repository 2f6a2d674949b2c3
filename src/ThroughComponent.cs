/*
 * Game-context component with a single boolean through flag.
 */
using Entitas;
[Game]
public class ThroughComponent : IComponent
{
    public bool through;
}
