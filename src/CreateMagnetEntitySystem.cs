/// <summary>
/// Keeps one magnet pickup on the map.
/// </summary>
public class CreateMagnetEntitySystem : CreatePropEntitySystem
{
    public CreateMagnetEntitySystem(Contexts ctx) : base(ctx, PropType.Magnet, 1)
    {
    }
}
