// Stand-in for Unity's BoxCollider (UnityEngine); not the engine.
using System;

namespace UnityEngine;

/// To Physics an axis-aligned box around the object's position: size scaled by localScale; rotation
/// is ignored.
public class BoxCollider : Collider
{
    public Vector3 size { get; set; } = Vector3.one;

    (Vector3 min, Vector3 max) Bounds()
    {
        // Only localScale counts and the box sits on the position; Unity also applies parent scale
        // and the collider's center.
        Vector3 s = transform.localScale, c = transform.position, h = Vector3.Scale(s, size) * 0.5f;
        h = new(MathF.Abs(h.x), MathF.Abs(h.y), MathF.Abs(h.z));
        return (c - h, c + h);
    }

    internal override float Distance(Vector3 p)
    {
        var (min, max) = Bounds();
        return Vector3.Distance(p, new(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z)));
    }

    internal override float RayEnter(Ray ray)
    {
        var (min, max) = Bounds();
        float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
        for (int i = 0; i < 3; i++)
        {
            float o = ray.origin[i], d = ray.direction[i];
            if (MathF.Abs(d) < 1e-12f)
            {
                if (o < min[i] || o > max[i]) return -1;
                continue;
            }
            float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
            enter = MathF.Max(enter, MathF.Min(t1, t2));
            exit = MathF.Min(exit, MathF.Max(t1, t2));
        }
        return enter <= exit && enter >= 0 ? enter : -1;
    }
}
