using Entitas;
using UnityEngine;

/// <summary>
/// Gives each grass and spikeweed patch a view as wide as the patch.
/// </summary>
public class CreateMapViewSystem : CreateViewSystem
{
    public CreateMapViewSystem(Contexts ctx) : base(ctx, null)
    {
    }

    protected override GameObject Create(GameEntity e)
    {
        string prefab = e.isSpikeweed ? "Prefab/Spikeweed" : "Prefab/Grass";
        GameObject go = Object.Instantiate(Resources.Load<GameObject>(prefab), e.position.position, Quaternion.identity);
        go.transform.localScale = new Vector3(e.patch.r * 2, 1, e.patch.r * 2);
        return go;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Patch, GameMatcher.Position));
    }
}
