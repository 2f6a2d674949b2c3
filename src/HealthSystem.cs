/*
 * Reacts when a tank's CurrentHealth is added or replaced. Filter passes only values below 0 or
 * above Health, and Execute clamps them, e.g. 130 with Health 100 becomes 100 and -5 becomes 0.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>
/// Keeps a tank's CurrentHealth within 0 and its Health.
/// </summary>
public class HealthSystem : ReactiveSystem<GameEntity>
{
    public HealthSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            e.ReplaceCurrentHealth(UnityEngine.Mathf.Clamp(e.currentHealth.currentHealth, 0, e.health.Health));
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        // The clamp's own ReplaceCurrentHealth collects the entity again, but the clamped value
        // fails this test, so no further pass follows.
        return entity.hasCurrentHealth && entity.hasHealth
            && (entity.currentHealth.currentHealth < 0 || entity.currentHealth.currentHealth > entity.health.Health);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.CurrentHealth));
    }
}
