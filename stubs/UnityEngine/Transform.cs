// Stand-in for Unity's Transform (UnityEngine); not the engine.
using System.Collections.Generic;

namespace UnityEngine;

/// Position, rotation and scale relative to the parent; world values go through the parent chain.
public class Transform : Component
{
    internal Transform parentTransform;
    internal List<Transform> children = new();

    public Vector3 localPosition { get; set; }
    public Quaternion localRotation { get; set; } = Quaternion.identity;
    public Vector3 localScale { get; set; } = Vector3.one;

    public Vector3 position
    {
        get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
        set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
    }

    public Quaternion rotation
    {
        get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
        set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
    }

    public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);
    public Vector3 forward => rotation * Vector3.forward;

    /// <summary>
    /// Read-only here; Unity's parent also has a setter, which reparents as SetParent(p) does.
    /// </summary>
    public Transform parent => parentTransform;
    public int childCount => children.Count;

    public Vector3 TransformPoint(Vector3 point)
    {
        Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
        return parentTransform == null ? p : parentTransform.TransformPoint(p);
    }

    public Vector3 InverseTransformPoint(Vector3 point)
    {
        Vector3 p = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
        return Vector3.Scale(Quaternion.Inverse(localRotation) * (p - localPosition), Inverse(localScale));
    }

    static Vector3 Inverse(Vector3 s) => new(1 / s.x, 1 / s.y, 1 / s.z);

    public void SetParent(Transform p) => SetParent(p, true);

    public void SetParent(Transform p, bool worldPositionStays)
    {
        (Vector3 pos, Quaternion rot, Vector3 scale) = (position, rotation, lossyScale);
        parentTransform?.children.Remove(this);
        parentTransform = p;
        p?.children.Add(this);
        if (worldPositionStays)
            (position, rotation, localScale) = (pos, rot, Vector3.Scale(scale, Inverse(p == null ? Vector3.one : p.lossyScale)));
        Host.AwakeTree(gameObject);
    }

    /// A child by name; "a/b" walks down through a child a to its child b.
    public Transform Find(string path)
    {
        Transform t = this;
        foreach (string part in path.Split('/'))
            if ((t = t.children.Find(c => c.name == part)) == null) return null;
        return t;
    }

    public void LookAt(Vector3 worldPosition)
    {
        Vector3 direction = worldPosition - position;
        if (direction != Vector3.zero) rotation = Quaternion.LookRotation(direction);
    }

    internal void ReplaceWith(Transform t)
    {
        (t.localPosition, t.localRotation, t.localScale, t.parentTransform, t.children) = (localPosition, localRotation, localScale, parentTransform, children);
        if (parentTransform != null) parentTransform.children[parentTransform.children.IndexOf(this)] = t;
        foreach (Transform c in children) c.parentTransform = t;
    }
}
