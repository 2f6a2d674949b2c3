using Entitas;
using UnityEngine;

/// <summary>
/// Gives each new shell its view, facing its flight direction; VelocitySystem moves shells along
/// the view's forward.
/// </summary>
public class CreateShellSystem : CreateViewSystem
{
    public CreateShellSystem(Contexts ctx) : base(ctx, "Prefab/Shell")
    {
    }

    protected override GameObject Create(GameEntity e)
    {
        return Object.Instantiate(Resources.Load<GameObject>(path), e.position.position, e.rotation.rotation);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Shell));
    }
}
