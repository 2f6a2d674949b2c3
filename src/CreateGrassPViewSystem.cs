using Entitas;

/// <summary>
/// Gives each new grass cover its view at its position.
/// </summary>
public class CreateGrassPViewSystem : CreateViewSystem
{
    public CreateGrassPViewSystem(Contexts ctx) : base(ctx, "Prefab/GrassP")
    {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.GrassP, GameMatcher.Position));
    }
}
