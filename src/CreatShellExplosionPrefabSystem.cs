using Entitas;
using UnityEngine;

/// <summary>
/// Gives each new explosion its view from its Prefab path at its position.
/// </summary>
public class CreatShellExplosionPrefabSystem : CreateViewSystem
{
    public CreatShellExplosionPrefabSystem(Contexts ctx) : base(ctx, null)
    {
    }

    protected override GameObject Create(GameEntity e)
    {
        return Object.Instantiate(Resources.Load<GameObject>(e.prefab.prefabName), e.position.position, Quaternion.identity);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Explosion, GameMatcher.Prefab));
    }
}
