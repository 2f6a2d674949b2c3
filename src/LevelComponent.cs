using Entitas;
[Game]
public class LevelComponent : IComponent
{
    /// <summary>
    /// Level held as an integer.
    /// </summary>
    public int Level;
}
