/*
 * Game-context component storing a world position as a Vector3.
 */
using Entitas;
using UnityEngine;
[Game]
public class PositionComponent : IComponent
{
    public Vector3 position;
}
