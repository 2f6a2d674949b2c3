/*
 * Reacts when CurrentBagCount is added or replaced on a tank. An empty bag is pinned at zero and
 * TankCanFire is cleared, which starts BagCountUpdateSystem's reload countdown.
 */
using Entitas;
using System.Collections.Generic;
public class BagCountSystem : ReactiveSystem<GameEntity>
{
    readonly GameContext gamectx;
    public BagCountSystem(Contexts ctx) : base(ctx.game)
    {
        this.gamectx = ctx.game;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var item in entities)
        {
            // In-place field writes raise no change event, so this zeroing does not re-trigger the
            // collector. TankCanFire must already be on the entity.
            item.currentBagCount.value = 0;
            item.tankCanFire.canFire=false;
        }
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher
            .AllOf(GameMatcher.Tank,GameMatcher.CurrentBagCount));
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasCurrentBagCount && ! ( entity.currentBagCount.value > 0);
    }
}
