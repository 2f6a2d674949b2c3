using Entitas;
using System.Collections.Generic;

/// <summary>
/// The spot where a tank broke (NoHealthSystem marks it) shows the death effect (PathManager.death)
/// for two seconds; CreatShellExplosionPrefabSystem gives it its view.
/// </summary>
public class CreatBrokenEffectEntitySystem : ReactiveSystem<GameEntity>
{
    public CreatBrokenEffectEntitySystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            e.AddExplosion(2 * FPSCtrl.FPS);
            e.AddPrefab(PathManager.death);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return !entity.hasExplosion;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Broken, GameMatcher.Position));
    }
}
