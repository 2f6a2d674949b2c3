/// <summary>
/// Keeps one thorns skill pickup on the map.
/// </summary>
public class CreateBramblesPropModleEntitySkillSystem : CreatePropEntitySystem
{
    public CreateBramblesPropModleEntitySkillSystem(Contexts ctx) : base(ctx, PropType.Brambles, 1)
    {
    }
}
