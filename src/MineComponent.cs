using Entitas;
/// <summary>
/// Marks a mine placed on the map.
/// </summary>
[Game]
public class MineComponent : IComponent { }
