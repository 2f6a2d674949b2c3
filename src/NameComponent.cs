/*
 * Game-context component storing an entity's name string.
 */
using Entitas;
[Game]
public class NameComponent : IComponent
{
    public string name;
}
