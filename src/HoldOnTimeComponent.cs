using Entitas;
[Game]
public class HoldOnTimeComponent : IComponent
{
    /// <summary>
    /// Frames left before the cover or mine ends.
    /// </summary>
    public int value;
}
