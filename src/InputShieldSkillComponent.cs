using Entitas;
/// <summary>
/// Marks a shield skill input.
/// </summary>
[Input]
public class InputShieldSkillComponent : IComponent { }
