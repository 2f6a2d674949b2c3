/// <summary>
/// Gives grass skill pickups their view.
/// </summary>
public class CreateGrassPropModleViewSkillSystem : CreatePropViewSystem
{
    public CreateGrassPropModleViewSkillSystem(Contexts ctx) : base(ctx, PropType.Grass, "Prefab/GrassProp")
    {
    }
}
