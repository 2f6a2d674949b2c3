/// <summary>
/// Keeps one mine skill pickup on the map.
/// </summary>
public class CreateMinePropModleEntitySkillSystem : CreatePropEntitySystem
{
    public CreateMinePropModleEntitySkillSystem(Contexts ctx) : base(ctx, PropType.Mine, 1)
    {
    }
}
