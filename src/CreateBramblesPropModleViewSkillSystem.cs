/// <summary>
/// Gives thorns skill pickups their view.
/// </summary>
public class CreateBramblesPropModleViewSkillSystem : CreatePropViewSystem
{
    public CreateBramblesPropModleViewSkillSystem(Contexts ctx) : base(ctx, PropType.Brambles, "Prefab/BramblesProp")
    {
    }
}
