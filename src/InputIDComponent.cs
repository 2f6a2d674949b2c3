using Entitas;
[Input]
public class InputIDComponent : IComponent
{
    /// <summary>
    /// ID of the tank a skill input belongs to.
    /// </summary>
    public int id;
}
