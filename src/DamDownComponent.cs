using Entitas;
[Game]
public class DamDownComponent : IComponent
{
    /// <summary>
    /// Share of incoming damage the shield lets through.
    /// </summary>
    public float value;
}
