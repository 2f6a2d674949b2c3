/// <summary>
/// Gives faster-firing skill pickups their view.
/// </summary>
public class CreateMoreAttackPropModleViewSkillSystem : CreatePropViewSystem
{
    public CreateMoreAttackPropModleViewSkillSystem(Contexts ctx) : base(ctx, PropType.MoreAttack, "Prefab/MoreAttackProp")
    {
    }
}
