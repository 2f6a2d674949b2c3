/*
 * Stores a fire flag together with a world-space position.
 */
using Entitas;
using UnityEngine;
[Game]
public class LockFireComponent : IComponent
{
    public bool fire;
    public Vector3 position;
}
