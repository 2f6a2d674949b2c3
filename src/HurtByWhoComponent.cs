using Entitas;
[Game]
public class HurtByWhoComponent : IComponent
{
    /// <summary>
    /// Name and ID of the last tank that hurt this one.
    /// </summary>
    public string name;
    public int id;
}
