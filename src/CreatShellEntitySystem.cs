/*
 * The collector fires when a Shell gets Hit. The explosion is a separate entity that outlives the
 * shell: CreatShellExplosionPrefabSystem gives it a view, and CreatShellExplosionEntitySystem
 * counts it down.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// A shell that hits makes an explosion entity at its position, lasting one second.
/// </summary>
public class CreatShellEntitySystem : ReactiveSystem<GameEntity>
{
    const string path = "Prefab/ShellExplosion";
    readonly GameContext gamectx;

    public CreatShellEntitySystem(Contexts ctx) : base(ctx.game)
    {
        gamectx = ctx.game;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            GameEntity explosion = gamectx.CreateEntity();
            // FPSCtrl.FPS ticks at one tick per frame make one second.
            explosion.AddExplosion(FPSCtrl.FPS);
            explosion.AddPosition(e.position.position);
            explosion.AddPrefab(path);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // A shell that has lost its Position by now gets no explosion.
        return entity.hasPosition;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Shell, GameMatcher.Hit));
    }
}
