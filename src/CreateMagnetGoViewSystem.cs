using Entitas;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the magnet effect on a tank that ate a magnet, as a child of the tank's view.
/// </summary>
public class CreateMagnetGoViewSystem : ReactiveSystem<GameEntity>
{
    public CreateMagnetGoViewSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            Transform tank = e.gameObject.gameObject.transform;
            // Set in place: the effect is only the view of the running magnet.
            e.magnetPropSkill.go = Object.Instantiate(Resources.Load<GameObject>(PathManager.magnet), tank.position, Quaternion.identity, tank);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasMagnetPropSkill && entity.magnetPropSkill.go == null && entity.hasGameObject;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.MagnetPropSkill));
    }
}
