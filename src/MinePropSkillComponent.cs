using Entitas;
[Game]
public class MinePropSkillComponent : IComponent
{
    /// <summary>
    /// Mine pickup: charges left, mine life in frames, damage and radius.
    /// </summary>
    public int count;
    public int HoldOnTime;
    public float hurt;
    public float r;
    public bool isOn;
}
