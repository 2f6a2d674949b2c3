using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Links a view GameObject and its entity both ways.
/// </summary>
public static class EntityLinkExtension
{
    static Dictionary<GameObject, GameEntity> links = new Dictionary<GameObject, GameEntity>();

    /// <summary>
    /// Gives the entity its GameObject component and remembers the entity for the object.
    /// </summary>
    public static void LinkEntity(this GameObject go, GameEntity entity)
    {
        entity.ReplaceGameObject(go);
        links[go] = entity;
    }

    /// <summary>
    /// Forgets the object's entity; the entity keeps its GameObject component.
    /// </summary>
    public static void UnlinkEntity(this GameObject go)
    {
        links.Remove(go);
    }

    /// <summary>
    /// The linked entity, or null.
    /// </summary>
    public static GameEntity GetEntity(this GameObject go)
    {
        GameEntity entity;
        links.TryGetValue(go, out entity);
        return entity;
    }

    public static bool HasEntity(this GameObject go)
    {
        return links.ContainsKey(go);
    }
}
