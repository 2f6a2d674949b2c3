/// <summary>
/// Keeps one heal skill pickup on the map.
/// </summary>
public class CreateHealthPropModleSystem : CreatePropEntitySystem
{
    public CreateHealthPropModleSystem(Contexts ctx) : base(ctx, PropType.Health, 1)
    {
    }
}
