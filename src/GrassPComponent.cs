using Entitas;
/// <summary>
/// Marks grass cover placed by a grass pickup.
/// </summary>
[Game]
public class GrassPComponent : IComponent { }
