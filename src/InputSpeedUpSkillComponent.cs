using Entitas;
/// <summary>
/// Marks a speed-up skill input.
/// </summary>
[Input]
public class InputSpeedUpSkillComponent : IComponent { }
