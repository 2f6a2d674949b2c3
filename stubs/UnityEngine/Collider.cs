// Stand-in for Unity's Collider (UnityEngine); not the engine.
namespace UnityEngine;

/// A shape Physics can find; the subclasses give the shape.
public class Collider : Component
{
    // Distance from a point to the shape (0 inside).
    internal virtual float Distance(Vector3 point) => float.PositiveInfinity;
    // Distance along the ray to where it enters the shape; negative if it does not, or starts inside.
    internal virtual float RayEnter(Ray ray) => -1;
}
