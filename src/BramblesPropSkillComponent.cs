using Entitas;
[Game]
public class BramblesPropSkillComponent : IComponent
{
    /// <summary>
    /// Thorns pickup: Z scales incoming hits, X is the share sent back; time left in frames.
    /// </summary>
    public float X;
    public float Z;
    public int holdOnTime;
    public bool isOn;
}
