using Entitas;
[Game]
public class PatchComponent : IComponent
{
    /// <summary>
    /// Grass or spikeweed patch of the map: radius on x/z around its Position.
    /// </summary>
    public float r;
}
