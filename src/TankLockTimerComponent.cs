/*
 * Seconds left before a pending lock target becomes the current one.
 */
using Entitas;

[Game]
public class TankLockTimerComponent : IComponent
{
    public float timer;
}
