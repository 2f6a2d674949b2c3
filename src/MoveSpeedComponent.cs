/*
 * Game-context component storing an entity's movement speed as a float.
 */
using Entitas;
[Game]
public class MoveSpeedComponent : IComponent
{
    public float speed;
}
