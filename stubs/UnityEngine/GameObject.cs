// Stand-in for Unity's GameObject (UnityEngine); not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine;

/// A named object in the scene (or part of an asset) holding a Transform and other components.
public sealed class GameObject : Object
{
    internal readonly List<Component> components = new();
    internal bool isAsset, activeFlag = true;

    public GameObject(string name) : this(name, false) { }
    internal GameObject(string name, bool asset, bool withTransform = true)
    {
        this.name = name;
        isAsset = asset;
        if (withTransform) Attach(transform = new Transform());
        Host.objects.Add(this);
    }

    public int layer { get; set; }
    public Transform transform { get; internal set; }
    public bool activeSelf => activeFlag;
    public bool activeInHierarchy => activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    // Neither destroyed nor under an asset root (a registered prefab or a placeholder).
    internal bool InScene
    {
        get
        {
            Transform root = transform;
            while (root.parent != null) root = root.parent;
            return !destroyed && !root.gameObject.isAsset;
        }
    }

    public void SetActive(bool value)
    {
        activeFlag = value;
        if (value) Host.AwakeTree(this);
    }

    public T GetComponent<T>() => components.Find(c => c is T) is T found ? found : default;
    public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

    /// Depth first over this object and its children, skipping inactive ones.
    public T[] GetComponentsInChildren<T>()
    {
        var found = new List<T>();
        Collect(found);
        return found.ToArray();
    }

    void Collect<T>(List<T> found)
    {
        if (!activeFlag) return;
        foreach (Component c in components)
            if (c is T t) found.Add(t);
        foreach (Transform child in transform.children) child.gameObject.Collect(found);
    }

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type componentType)
    {
        var c = (Component)Activator.CreateInstance(componentType, true);
        if (c is Transform t)
        {
            // A RectTransform takes the plain Transform's place, as in Unity.
            transform.ReplaceWith(t);
            components[0] = t;
            t.gameObject = this;
            return transform = t;
        }
        Attach(c);
        if (c is MonoBehaviour mb) Host.Awake(mb);
        return c;
    }

    internal void Attach(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        if (c is MonoBehaviour mb) Host.behaviours.Add(mb);
    }

    public static GameObject Find(string name)
        => Host.objects.Find(go => go.name == name && go.InScene && go.activeInHierarchy);
}
