/*
 * Holds a single boolean value on a game-context entity.
 */
using Entitas;

[Game]
public class TankDontMoveComponent : IComponent
{
    public bool value;
}
