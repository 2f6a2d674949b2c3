/// <summary>
/// Keeps ten exp pickups on the map.
/// </summary>
public class CreateExpEntitySystem : CreatePropEntitySystem
{
    public CreateExpEntitySystem(Contexts ctx) : base(ctx, PropType.Exp, 10)
    {
    }
}
