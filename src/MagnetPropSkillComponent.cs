using Entitas;
using UnityEngine;
[Game]
public class MagnetPropSkillComponent : IComponent
{
    /// <summary>
    /// Magnet pickup: frames left, pull radius and the effect shown on the tank.
    /// </summary>
    public int holdOnTime;
    public float r;
    public GameObject go;
}
