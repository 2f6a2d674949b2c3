using Entitas;
/// <summary>
/// Marks an entity to be removed at the end of the frame.
/// </summary>
[Game]
public class DestroyComponent : IComponent { }
