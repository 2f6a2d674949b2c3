/// <summary>
/// Keeps one grass skill pickup on the map.
/// </summary>
public class CreateGrassPropModleEntitySkillSystem : CreatePropEntitySystem
{
    public CreateGrassPropModleEntitySkillSystem(Contexts ctx) : base(ctx, PropType.Grass, 1)
    {
    }
}
