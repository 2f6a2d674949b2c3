/*
 * Game-context component storing an entity's rotation as a Quaternion.
 */
using Entitas;
using UnityEngine;
[Game]
public class RotationComponent : IComponent
{
    public Quaternion rotation;
}
