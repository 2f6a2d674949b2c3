using Entitas;
/// <summary>
/// 锁定距离，即锁定范围值。
/// </summary>
[Game]
public class TankLockDistComponent : IComponent
{
    /// <summary>
    /// Range within which locking applies. Curved shells raise it by their range bonus.
    /// </summary>
    public float dist;
}
