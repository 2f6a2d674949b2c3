using Entitas;
[Game]
public class RenderTimeComponent : IComponent
{
    /// <summary>
    /// Which hidden tank this tank sees, and for how long.
    /// </summary>
    public RendererObject renderers;
}
