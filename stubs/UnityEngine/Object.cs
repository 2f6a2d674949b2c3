// Stand-in for Unity's Object (UnityEngine); not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

/// Base of everything the engine owns; a destroyed object compares equal to null.
public class Object
{
    string objectName;
    internal bool destroyed;

    public virtual string name { get => objectName; set => objectName = value; }

    public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);
    public override bool Equals(object other) => ReferenceEquals(this, other);
    public override int GetHashCode() => base.GetHashCode();
    static bool IsNull(Object o) => o is null || o.destroyed;

    public static T Instantiate<T>(T original) where T : Object => (T)Copy(original, null, null, default);
    public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Copy(original, parent, null, default);
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Copy(original, null, position, rotation);
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        => (T)Copy(original, parent, position, rotation);

    /// Completes at the end of the current Host.Frame.
    public static void Destroy(Object obj)
    {
        if (obj is not null) Host.Destroy(obj);
    }
    public static void Destroy(Object obj, float t) => Host.AddTimer(null, t, () => Destroy(obj));

    public static T FindObjectOfType<T>() where T : Object
    {
        foreach (GameObject go in Host.objects.ToArray())
            if (go.InScene && go.activeInHierarchy && (go as T ?? go.GetComponent<T>()) is T found) return found;
        return null;
    }

    static Object Copy(Object original, Transform parent, Vector3? position, Quaternion rotation)
    {
        if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
        GameObject source = original as GameObject ?? (original as Component)?.gameObject;
        if (source == null)
        {
            var plain = (Object)original.MemberwiseClone();
            plain.name += "(Clone)";
            return plain;
        }
        var map = new Dictionary<Object, Object>();
        GameObject copy = CloneTree(source, map);
        foreach (Object o in map.Values)
            if (o is Component) Repoint(o, map);
        copy.name += "(Clone)";
        Transform t = copy.transform;
        if (parent != null) t.SetParent(parent, false);
        else if (position == null) (t.localPosition, t.localRotation) = (source.transform.position, source.transform.rotation);
        if (position != null) (t.position, t.rotation) = (position.Value, rotation);
        Host.AwakeTree(copy);
        return map[original];
    }

    static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
    {
        var go = new GameObject(source.name, false, false) { layer = source.layer, activeFlag = source.activeSelf };
        map[source] = go;
        foreach (Component c in source.components)
        {
            // MemberwiseClone copies every field, private ones too, and leaves lists and arrays
            // shared with the original. Unity's Instantiate copies only serialized fields and
            // gives the clone its own lists.
            var copy = (Component)c.MemberwiseClone();
            if (copy is Transform t) (t.children, t.parentTransform, go.transform) = (new List<Transform>(), null, t);
            if (copy is MonoBehaviour mb) mb.awoken = mb.started = false;
            go.Attach(copy);
            map[c] = copy;
        }
        foreach (Transform child in source.transform.children)
        {
            Transform ct = CloneTree(child.gameObject, map).transform;
            ct.parentTransform = go.transform;
            go.transform.children.Add(ct);
        }
        return go;
    }

    // As in Unity: references into the copied hierarchy point at the copies; events start without runtime listeners.
    static void Repoint(Object copy, Dictionary<Object, Object> map)
    {
        for (Type type = copy.GetType(); type != typeof(Object); type = type.BaseType)
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                object value = f.GetValue(copy);
                // Only fields that hold an Object directly are remapped; Unity also remaps
                // references inside serialized arrays and lists.
                if (value is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(copy, mapped);
                else if (value is Events.UnityEventBase e) f.SetValue(copy, Activator.CreateInstance(e.GetType()));
            }
    }
}
