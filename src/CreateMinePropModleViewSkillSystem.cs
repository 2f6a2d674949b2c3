/// <summary>
/// Gives mine skill pickups their view.
/// </summary>
public class CreateMinePropModleViewSkillSystem : CreatePropViewSystem
{
    public CreateMinePropModleViewSkillSystem(Contexts ctx) : base(ctx, PropType.Mine, "Prefab/MineProp")
    {
    }
}
