using Entitas;
/// <summary>
/// Marks a tank driven by the computer.
/// </summary>
[Game]
public class AIComponent : IComponent { }
