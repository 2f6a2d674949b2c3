using Entitas;
/// <summary>
/// Marks a tank while its speed-up skill is on.
/// </summary>
[Game]
public class SpeedUpEffectComponent : IComponent { }
