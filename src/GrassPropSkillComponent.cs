using Entitas;
[Game]
public class GrassPropSkillComponent : IComponent
{
    /// <summary>
    /// Grass pickup: how long the cover it places lasts, in frames.
    /// </summary>
    public int holdOnTime;
    public bool isOn;
}
