/// <summary>
/// Gives blood pickups their view.
/// </summary>
public class CreateBloodViewSystem : CreatePropViewSystem
{
    public CreateBloodViewSystem(Contexts ctx) : base(ctx, PropType.Blood, "Prefab/Blood")
    {
    }
}
