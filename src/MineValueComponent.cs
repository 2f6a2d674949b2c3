using Entitas;
[Game]
public class MineValueComponent : IComponent
{
    /// <summary>
    /// Damage and blast radius of a placed mine.
    /// </summary>
    public float hurt;
    public float r;
}
