using Entitas;
using UnityEngine;

/// <summary>
/// Creates the AI tanks once, spread evenly on a circle around the middle of the map.
/// </summary>
public class AISystem : IInitializeSystem
{
    const int count = 4;
    const float radius = 15f;
    readonly Contexts ctx;

    public AISystem(Contexts ctx)
    {
        this.ctx = ctx;
    }

    public void Initialize()
    {
        for (int i = 0; i < count; i++)
        {
            float angle = i * 2 * Mathf.PI / count;
            int id = i + 2;
            GameEntity e = GameController.CreateTank(ctx, id, "AI_" + id,
                new Vector3(Mathf.Cos(angle) * radius, 0, Mathf.Sin(angle) * radius));
            e.isAI = true;
        }
    }
}
