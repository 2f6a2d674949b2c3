using Entitas;
[Game]
public class MoreAttackSpeedComponent : IComponent
{
    /// <summary>
    /// Base attack interval and the bonus a faster-firing pickup takes off it.
    /// </summary>
    public float AttackSpeed;
    public float AttackSpeedBuff;
}
