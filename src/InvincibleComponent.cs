using Entitas;
/// <summary>
/// Marks a tank that takes no damage.
/// </summary>
[Game]
public class InvincibleComponent : IComponent { }
