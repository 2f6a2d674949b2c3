using Entitas;

/// <summary>
/// Gives each new pickup of one kind a view from its prefab path.
/// </summary>
public abstract class CreatePropViewSystem : CreateViewSystem
{
    PropType type;

    protected CreatePropViewSystem(Contexts ctx, PropType type, string path) : base(ctx, path)
    {
        this.type = type;
    }

    protected override bool Filter(GameEntity entity)
    {
        return base.Filter(entity) && entity.prop.type == type;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Prop, GameMatcher.Position));
    }
}
