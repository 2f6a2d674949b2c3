// Stand-in for Unity's Physics queries (UnityEngine); not the engine. Shapes: see CharacterController and BoxCollider.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// Queries over the colliders of active scene objects whose layer is in the mask.
public static class Physics
{
    public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1)
        => Colliders(layerMask).Where(c => c.Distance(position) <= radius).ToArray();

    /// The nearest collider the ray enters within maxDistance; one holding the origin is not hit, as in Unity.
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = -1)
    {
        hitInfo = default;
        foreach (Collider c in Colliders(layerMask))
        {
            float t = c.RayEnter(ray);
            if (t >= 0 && t <= maxDistance && (hitInfo.collider == null || t < hitInfo.distance))
                hitInfo = new RaycastHit { collider = c, distance = t, point = ray.GetPoint(t) };
        }
        return hitInfo.collider != null;
    }

    static IEnumerable<Collider> Colliders(int layerMask)
        => Host.objects.Where(go => (layerMask & (1 << go.layer)) != 0 && go.InScene && go.activeInHierarchy)
            .SelectMany(go => go.components.OfType<Collider>()).ToList();
}
