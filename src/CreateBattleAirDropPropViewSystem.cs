using Entitas;

/// <summary>
/// Gives each new air drop its view at its position.
/// </summary>
public class CreateBattleAirDropPropViewSystem : CreateViewSystem
{
    public CreateBattleAirDropPropViewSystem(Contexts ctx) : base(ctx, "Prefab/AirDrop")
    {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.AirDrop, GameMatcher.Position));
    }
}
