using Entitas;
/// <summary>
/// Marks a tank while it charges.
/// </summary>
[Game]
public class ChargeEffectComponent : IComponent { }
