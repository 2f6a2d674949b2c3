using Entitas;
[Game]
public class FireTimeComponent : IComponent
{
    /// <summary>
    /// Seconds left before the tank may fire again.
    /// </summary>
    public float time;
}
