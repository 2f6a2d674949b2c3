/// <summary>
/// Keeps three big exp pickups on the map.
/// </summary>
public class CreateMExpEntitySystem : CreatePropEntitySystem
{
    public CreateMExpEntitySystem(Contexts ctx) : base(ctx, PropType.MExp, 3)
    {
    }
}
