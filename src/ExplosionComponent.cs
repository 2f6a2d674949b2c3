using Entitas;
/// <summary>
/// A short-lived effect (a shell's explosion, a tank's death); tick counts the frames it has left.
/// </summary>
[Game]
public class ExplosionComponent : IComponent
{
    public int tick;
}
