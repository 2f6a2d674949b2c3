using Entitas;
using System.Collections.Generic;

/// <summary>
/// A shell with Through on flies through the first enemy tank it meets (CreatHitEntitySystem lets
/// it pass); once it has come out of that tank Through is switched off, so the next tank stops it.
/// </summary>
public class ThroughSystem : IExecuteSystem
{
    private IGroup<GameEntity> shells;
    /// <summary>
    /// Shells with Through on that are inside a tank now.
    /// </summary>
    private List<GameEntity> inside = new List<GameEntity>();
    public ThroughSystem(Contexts ctx)
    {
        shells = ctx.game.GetGroup(GameMatcher.AllOf(GameMatcher.Shell, GameMatcher.Through, GameMatcher.Position, GameMatcher.ID));
    }

    public void Execute()
    {
        foreach (var shell in shells.GetEntities())
        {
            if (!shell.through.through)
            {
                continue;
            }
            if (CreatHitEntitySystem.TouchesEnemy(shell))
            {
                if (!inside.Contains(shell))
                {
                    inside.Add(shell);
                }
            }
            else if (inside.Remove(shell))
            {
                shell.ReplaceThrough(false);
            }
        }
    }
}
