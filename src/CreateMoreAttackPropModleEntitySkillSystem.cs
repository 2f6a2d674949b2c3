/// <summary>
/// Keeps one faster-firing skill pickup on the map.
/// </summary>
public class CreateMoreAttackPropModleEntitySkillSystem : CreatePropEntitySystem
{
    public CreateMoreAttackPropModleEntitySkillSystem(Contexts ctx) : base(ctx, PropType.MoreAttack, 1)
    {
    }
}
