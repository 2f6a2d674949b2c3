// Stand-in for Unity's CharacterController (UnityEngine); not the engine.
using System;

namespace UnityEngine;

/// To Physics a circle on the x/z plane, radius × localScale.x around the (local) center.
public class CharacterController : Collider
{
    public float radius { get; set; } = 0.5f;
    public Vector3 center { get; set; }

    internal override float Distance(Vector3 point)
    {
        Vector3 c = transform.TransformPoint(center);
        return MathF.Max(0, MathF.Sqrt((point.x - c.x) * (point.x - c.x) + (point.z - c.z) * (point.z - c.z)) - radius * transform.localScale.x);
    }

    internal override float RayEnter(Ray ray)
    {
        Vector3 c = transform.TransformPoint(center), d = ray.direction;
        float ox = ray.origin.x - c.x, oz = ray.origin.z - c.z, r = radius * transform.localScale.x;
        float a = d.x * d.x + d.z * d.z, b = ox * d.x + oz * d.z, k = ox * ox + oz * oz - r * r, discriminant = b * b - a * k;
        return k <= 0 || a < 1e-12f || discriminant < 0 ? -1 : (-b - MathF.Sqrt(discriminant)) / a;
    }
}
