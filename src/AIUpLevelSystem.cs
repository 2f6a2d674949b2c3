using Entitas;

/// <summary>
/// The rule of the AI's exp: when AddAIExp is raised each AI tank gains a fixed amount of exp,
/// which UpLevelSystem turns into levels.
/// </summary>
public class AIUpLevelSystem : IExecuteSystem
{
    const int exp = 10;
    readonly GameContext gamectx;
    IGroup<GameEntity> ais;

    public AIUpLevelSystem(Contexts ctx)
    {
        gamectx = ctx.game;
        ais = gamectx.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.AI, GameMatcher.Exp));
    }

    public void Execute()
    {
        if (!gamectx.isAddAIExp)
        {
            return;
        }
        foreach (GameEntity e in ais.GetEntities())
        {
            e.ReplaceExp(e.exp.Exp + exp);
        }
        gamectx.isAddAIExp = false;
    }
}
