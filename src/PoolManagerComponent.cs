using Entitas;
/// <summary>
/// Marks an entity whose view goes back to the pool when it is cleaned up.
/// </summary>
[Game]
public class PoolManagerComponent : IComponent { }
