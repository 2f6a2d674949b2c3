using Entitas;
using UnityEngine;

/// <summary>
/// Lays out the map's grass patches, each with its own grass ID, and its spikeweed patches.
/// </summary>
public class CreateMapEntitySystem : IInitializeSystem
{
    GameContext gameCtx;

    public CreateMapEntitySystem(Contexts ctx)
    {
        gameCtx = ctx.game;
    }

    public void Initialize()
    {
        Vector3[] grass = { new Vector3(-10, 0, 10), new Vector3(10, 0, -10), new Vector3(12, 0, 12) };
        foreach (Vector3 p in grass)
        {
            GameEntity e = gameCtx.CreateEntity();
            e.AddPosition(p);
            e.AddPatch(4f);
            e.AddInGrass(GrassObject.instance.getGrassID());
        }
        Vector3[] spikeweed = { new Vector3(-12, 0, -12), new Vector3(0, 0, 16) };
        foreach (Vector3 p in spikeweed)
        {
            GameEntity e = gameCtx.CreateEntity();
            e.AddPosition(p);
            e.AddPatch(3f);
            e.isSpikeweed = true;
        }
    }
}
