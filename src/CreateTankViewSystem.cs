/*
 * When a tank gains a Prefab, loads that prefab from Resources by name and instantiates it at the
 * entity's Position and Rotation. It then passes the entity ID to the TankCtrl, gives the entity a
 * FireTime of 1 and links the GameObject to the entity.
 */
using Entitas;
using UnityEngine;
using System.Collections.Generic;

public class CreateTankViewSystem : ReactiveSystem<GameEntity>
{
    private readonly GameContext ctx;
    public CreateTankViewSystem(Contexts ctx) : base(ctx.game)
    {
        this.ctx = ctx.game;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var item in entities)
        {
            try
            {
                GameObject tank = Object.Instantiate(
                    (UnityEngine.Resources.Load(item.prefab.prefabName)) as GameObject,
                    item.position.position, item.rotation.rotation);
                TankCtrl tankCtrl = tank.GetComponent<TankCtrl>();
                tankCtrl.setId(item.iD.ID);
                item.AddFireTime(1f);

                EntityLinkExtension.LinkEntity(tank, item);
            }
            catch (System.Exception)
            {
                // Any failure along the way, such as a name Resources cannot load, is logged and
                // the loop moves on. Steps that already ran for this entity stay in place.
                UnityEngine.Debug.Log("生成tank错误：" + item.prefab.prefabName);
            }
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasID && entity.hasPrefab;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher
            .AllOf(GameMatcher.Tank, GameMatcher.Prefab));
    }
}
