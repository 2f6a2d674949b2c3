/*
 * Game-context component storing a prefab name string.
 */
using Entitas;
[Game]
public class PrefabComponent : IComponent
{
    public string prefabName;
}
