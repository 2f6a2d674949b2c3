// Stand-in for Unity's RaycastHit (UnityEngine); not the engine.
namespace UnityEngine;

/// What a Physics.Raycast hit; default (collider null) when nothing.
public struct RaycastHit
{
    public Collider collider { get; internal set; }
    public Vector3 point { get; internal set; }
    public float distance { get; internal set; }
}
