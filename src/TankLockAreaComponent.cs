/*
 * Holds a single float value on a game-context entity.
 */
using Entitas;
[Game]
public class TankLockAreaComponent : IComponent
{
    public float value;
}
