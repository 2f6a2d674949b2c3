using Entitas;
[Game]
public class ExtraSpeedComponent : IComponent
{
    /// <summary>
    /// Speed added by the speed-up skill and by levels, and a percent bonus.
    /// </summary>
    public float extraSpeed;
    public float levelSpeed;
    public float percent;
}
