using Entitas;
using System.Collections.Generic;

/// <summary>
/// Each level a tank gains raises its attack, with the crit number shown for its hits, and its
/// health (both Health and CurrentHealth).
/// </summary>
public class UpSkillSystem : ReactiveSystem<GameEntity>
{
    const float attackPerLevel = 2f;
    const float healthPerLevel = 20f;

    /// <summary>
    /// The level each tank's stats were last raised to; a tank not yet seen counts as level 1.
    /// </summary>
    Dictionary<GameEntity, int> levels = new Dictionary<GameEntity, int>();

    public UpSkillSystem(Contexts ctx) : base(ctx.game)
    {
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (GameEntity e in entities)
        {
            int old;
            if (!levels.TryGetValue(e, out old))
            {
                old = 1;
            }
            levels[e] = e.level.level;
            int gained = e.level.level - old;
            if (gained > 0)
            {
                e.attack.attack += attackPerLevel * gained;
                e.crit.crit += attackPerLevel * gained;
                e.ReplaceHealth(e.health.Health + healthPerLevel * gained);
                e.ReplaceCurrentHealth(e.currentHealth.currentHealth + healthPerLevel * gained);
            }
        }
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasAttack && entity.hasHealth && entity.hasCurrentHealth;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.Level));
    }
}
