using Entitas;
[Game]
public class MoreAttackPropSkillComponent : IComponent
{
    /// <summary>
    /// Faster-firing pickup: the bonus, its time left in frames and whether it is on.
    /// </summary>
    public float AttackSpeed;
    public int holdOnTime;
    public bool isOn;
}
