/*
 * Game-context component holding a reference to another GameEntity.
 */
using Entitas;
[Game]
public class CharacterMoveComponent : IComponent
{
    public GameEntity value;
}
