/*
 * Game-context component storing a start position and a target position as Vector3s.
 */
using Entitas;
using UnityEngine;
[Game]
public class TargetPosComponent: IComponent
{
    public Vector3 startPos;
    public Vector3 targetPos;
}
