/*
 * Game-context component storing an integer bag count for an entity.
 */
using Entitas;
[Game]
public class BagCountComponent : IComponent
{
    public int bagCount;
}
