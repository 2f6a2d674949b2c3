using Entitas;

/// <summary>
/// The timing of the AI's exp: every few seconds it raises AddAIExp for AIUpLevelSystem.
/// </summary>
public class AutoAddAIExpSystem : IExecuteSystem
{
    const float interval = 5f;
    readonly GameContext gamectx;
    float time;

    public AutoAddAIExpSystem(Contexts ctx)
    {
        gamectx = ctx.game;
    }

    public void Execute()
    {
        time += 1f / FPSCtrl.FPS;
        if (time >= interval)
        {
            time -= interval;
            gamectx.isAddAIExp = true;
        }
    }
}
