// Stand-in for Unity's Ray (UnityEngine); not the engine.
namespace UnityEngine;

public struct Ray
{
    Vector3 dir;

    public Ray(Vector3 origin, Vector3 direction) => (this.origin, dir) = (origin, direction.normalized);

    public Vector3 origin { get; set; }
    /// Always normalized.
    public Vector3 direction => dir;
    public Vector3 GetPoint(float distance) => origin + dir * distance;
}
