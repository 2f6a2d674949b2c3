using Entitas;
[Game]
public class HurtValueComponent : IComponent
{
    /// <summary>
    /// Damage a shell does on a full hit.
    /// </summary>
    public float hurtValue;
}
