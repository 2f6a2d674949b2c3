using Entitas;
using System.Collections.Generic;

/// <summary>
/// A tank whose CurrentHealth reaches 0 leaves a death effect (PathManager.death) at its position
/// for two seconds; CreatShellExplosionPrefabSystem gives it its view.
/// </summary>
public class CreatBrokenEffectEntitySystem : ReactiveSystem<GameEntity>
{
    readonly GameContext gamectx;

    public CreatBrokenEffectEntitySystem(Contexts ctx) : base(ctx.game)
    {
        gamectx = ctx.game;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            GameEntity effect = gamectx.CreateEntity();
            effect.AddExplosion(2 * FPSCtrl.FPS);
            effect.AddPosition(e.position.position);
            effect.AddPrefab(PathManager.death);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasPosition && entity.currentHealth.currentHealth <= 0;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.CurrentHealth));
    }
}
