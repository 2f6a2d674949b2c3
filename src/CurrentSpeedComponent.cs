using Entitas;
[Game]
public class CurrentSpeedComponent : IComponent
{
    /// <summary>
    /// Speed a shell flies at.
    /// </summary>
    public float currentSpeed;
}
