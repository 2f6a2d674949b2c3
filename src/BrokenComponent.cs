using Entitas;
/// <summary>
/// Marks the spot where a tank was destroyed, before it respawns elsewhere.
/// </summary>
[Game]
public class BrokenComponent : IComponent { }
