using Entitas;
[Game]
public class ChargingComponent : IComponent
{
    /// <summary>
    /// A charge in progress: its speed and the distance left.
    /// </summary>
    public float speed;
    public float distance;
}
