/*
 * Game-context component storing a velocity as a Vector3.
 */
using Entitas;
using UnityEngine;
[Game]
public class VelocityComponent : IComponent
{
    public Vector3 value;
}
