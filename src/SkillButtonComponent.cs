using Entitas;
/// <summary>
/// Marks the input entity of the local player's skill button.
/// </summary>
[Input]
public class SkillButtonComponent : IComponent { }
