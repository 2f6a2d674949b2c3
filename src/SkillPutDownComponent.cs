using Entitas;
[Game]
public class SkillPutDownComponent : IComponent
{
    /// <summary>
    /// State of the tank's skill button this frame.
    /// </summary>
    public SkillPutDownType skillPutDowntype;
}
