using Entitas;
using UnityEngine;

/// <summary>
/// Keeps count pickups of one kind on the map, each new one at a random point of the arena.
/// </summary>
public abstract class CreatePropEntitySystem : IExecuteSystem
{
    GameContext gameCtx;
    IGroup<GameEntity> props;
    PropType type;
    int count;

    protected CreatePropEntitySystem(Contexts ctx, PropType type, int count)
    {
        gameCtx = ctx.game;
        props = gameCtx.GetGroup(GameMatcher.AllOf(GameMatcher.Prop));
        this.type = type;
        this.count = count;
    }

    public void Execute()
    {
        int n = 0;
        foreach (GameEntity e in props.GetEntities())
        {
            if (e.prop.type == type)
                n++;
        }
        for (; n < count; n++)
        {
            GameEntity e = gameCtx.CreateEntity();
            e.AddProp(type);
            e.AddPosition(new Vector3(Random.Range(-20f, 20f), 0, Random.Range(-20f, 20f)));
        }
    }
}
