using Entitas;
/// <summary>
/// An air drop on its way down; tick counts the frames until it lands.
/// </summary>
[Game]
public class AirDropComponent : IComponent
{
    public int tick;
}
