using Entitas;
/// <summary>
/// Marks a charge skill input.
/// </summary>
[Input]
public class InputChargeSkillComponent : IComponent { }
