using Entitas;

/// <summary>
/// Gives each new mine its view (the mine prefab holds MineCtrl) at its position.
/// </summary>
public class CreateMineViewSystem : CreateViewSystem
{
    public CreateMineViewSystem(Contexts ctx) : base(ctx, "Prefab/Mine")
    {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Mine, GameMatcher.Position));
    }
}
