/*
 * Game-context component storing an entity's scale as a Vector3.
 */
using Entitas;
using UnityEngine;
[Game]
public class ScaleComponent : IComponent
{
    public Vector3 scale;
}
