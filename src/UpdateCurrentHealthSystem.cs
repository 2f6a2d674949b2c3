using Entitas;
using System.Collections.Generic;

/// <summary>
/// Applies a tank's pending health changes (already scaled by thorns) to CurrentHealth, then
/// empties the list.
/// </summary>
public class UpdateCurrentHealthSystem : ReactiveSystem<GameEntity>
{
    public UpdateCurrentHealthSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            float health = e.currentHealth.currentHealth;
            foreach (UpdateHealthObject u in e.updateHealth.updateHealthList)
            {
                health += u.health;
            }
            // Cleared in place, so emptying the list raises nothing.
            e.updateHealth.updateHealthList.Clear();
            e.ReplaceCurrentHealth(health);
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasUpdateHealth && entity.hasCurrentHealth && entity.updateHealth.updateHealthList != null
            && entity.updateHealth.updateHealthList.Count > 0;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.UpdateHealth));
    }
}
