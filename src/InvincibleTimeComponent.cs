using Entitas;
[Game]
public class InvincibleTimeComponent : IComponent
{
    /// <summary>
    /// Frames left before a spawned tank can be hurt.
    /// </summary>
    public int tick;
}
