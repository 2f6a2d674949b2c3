using Entitas;

/// <summary>
/// 坦克PK时的压力值
/// </summary>
[Game]
public class TankPowerComponent : IComponent
{
    /// <summary>
    /// Pressure value used in tank PK.
    /// </summary>
    public float power;
}
