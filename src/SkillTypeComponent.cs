using Entitas;
[Game]
public class SkillTypeComponent : IComponent
{
    /// <summary>
    /// The active skill the tank carries.
    /// </summary>
    public SkillTypeEnum skillType;
}
