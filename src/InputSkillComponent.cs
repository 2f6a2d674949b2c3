using Entitas;
/// <summary>
/// Marks a tank's skill input entity.
/// </summary>
[Input]
public class InputSkillComponent : IComponent { }
