/*
 * LockTargetSystem moves later into now when the lock timer expires.
 */
using Entitas;
/// <summary>
/// 组件用于标记当前已锁定的目标和待切换的锁定目标。
/// </summary>
[Game]
public class LockTargetComponent : IComponent
{
    public GameEntity now;
    public GameEntity later;
}
