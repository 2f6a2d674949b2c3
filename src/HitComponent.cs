using Entitas;
/// <summary>
/// Marks a shell that has reached its target point or a tank.
/// </summary>
[Game]
public class HitComponent : IComponent { }
