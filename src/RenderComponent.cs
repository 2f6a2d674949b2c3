using Entitas;
[Game]
public class RenderComponent : IComponent
{
    /// <summary>
    /// Whether the tank is drawn for the local player.
    /// </summary>
    public bool value;
}
