using Entitas;
[Input]
public class CoolDownComponent : IComponent
{
    /// <summary>
    /// Frames left before the skill can be used again.
    /// </summary>
    public int tick;
}
