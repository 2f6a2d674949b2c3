using Entitas;
using UnityEngine;
/// <summary>
/// Where the tank an AI goes after is now.
/// </summary>
[Game]
public class AITargetComponent : IComponent
{
    public Vector3 position;
}
