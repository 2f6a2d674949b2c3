/// <summary>
/// Gives exp pickups their view.
/// </summary>
public class CreateExpViewSystem : CreatePropViewSystem
{
    public CreateExpViewSystem(Contexts ctx) : base(ctx, PropType.Exp, "Prefab/Exp")
    {
    }
}
