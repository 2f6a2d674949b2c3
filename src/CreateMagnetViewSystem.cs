/// <summary>
/// Gives magnet pickups their view.
/// </summary>
public class CreateMagnetViewSystem : CreatePropViewSystem
{
    public CreateMagnetViewSystem(Contexts ctx) : base(ctx, PropType.Magnet, "Prefab/MagnetProp")
    {
    }
}
