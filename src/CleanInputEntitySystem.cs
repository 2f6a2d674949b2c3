using Entitas;

/// <summary>
/// Clears the frame's input flags; InputSystem sets them again from the keys each frame.
/// </summary>
public class CleanInputEntitySystem : IExecuteSystem
{
    InputContext inputctx;
    public CleanInputEntitySystem(Contexts ctx)
    {
        inputctx = ctx.input;
    }

    public void Execute()
    {
        inputctx.isFireButton = false;
        inputctx.isInputW = false;
        inputctx.isInputS = false;
    }
}
