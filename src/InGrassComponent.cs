using Entitas;
[Game]
public class InGrassComponent : IComponent
{
    /// <summary>
    /// Grass patch or cover the entity stands in; 0 is none.
    /// </summary>
    public int id;
}
