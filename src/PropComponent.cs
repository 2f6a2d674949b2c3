using Entitas;
[Game]
public class PropComponent : IComponent
{
    /// <summary>
    /// Pickup kind; a tank touching it takes it.
    /// </summary>
    public PropType type;
}
