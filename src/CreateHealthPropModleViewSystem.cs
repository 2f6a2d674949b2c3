/// <summary>
/// Gives heal skill pickups their view.
/// </summary>
public class CreateHealthPropModleViewSystem : CreatePropViewSystem
{
    public CreateHealthPropModleViewSystem(Contexts ctx) : base(ctx, PropType.Health, "Prefab/HealthProp")
    {
    }
}
