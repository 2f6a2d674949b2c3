/// <summary>
/// Keeps five blood pickups on the map.
/// </summary>
public class CreateBloodEntitySystem : CreatePropEntitySystem
{
    public CreateBloodEntitySystem(Contexts ctx) : base(ctx, PropType.Blood, 5)
    {
    }
}
