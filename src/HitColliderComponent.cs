using Entitas;
[Game]
public class HitColliderComponent : IComponent
{
    /// <summary>
    /// One hit of a shell on a target, with the damage it does.
    /// </summary>
    public GameEntity myentity;
    public GameEntity otherentity;
    public float hurtValue;
}
