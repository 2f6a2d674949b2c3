/*
 * Links an entity to its Unity GameObject; PropSkillSystem reads MineCtrl from it.
 */
using Entitas;
using UnityEngine;
[Game]
public class GameObjectComponent : IComponent
{
    public GameObject gameObject;
}
