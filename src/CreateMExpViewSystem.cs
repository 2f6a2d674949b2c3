/// <summary>
/// Gives big exp pickups their view.
/// </summary>
public class CreateMExpViewSystem : CreatePropViewSystem
{
    public CreateMExpViewSystem(Contexts ctx) : base(ctx, PropType.MExp, "Prefab/MExp")
    {
    }
}
