// Stand-in for Unity's GameObject (UnityEngine); not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// A named object in the scene (or an asset) holding a Transform and other components.
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        internal bool activeFlag = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset, bool withTransform = true)
        {
            this.name = name;
            isAsset = asset;
            if (withTransform)
            {
                transform = new Transform();
                Attach(transform);
            }
            Host.objects.Add(this);
        }

        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; internal set; }
        public bool activeSelf => activeFlag;
        public bool activeInHierarchy => activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // In the scene: neither destroyed nor part of an asset (a registered prefab or a placeholder).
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

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponentInChildren<T>()
        {
            if (!activeFlag) return default;
            T found = GetComponent<T>();
            if (found != null) return found;
            foreach (Transform child in transform.children)
            {
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            if (c is Transform t)
            {
                // A RectTransform takes the place of the plain Transform, as in Unity.
                transform.ReplaceWith(t);
                components[0] = t;
                t.gameObject = this;
                transform = t;
                return t;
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
        {
            foreach (GameObject go in Host.objects)
                if (go.name == name && go.InScene && go.activeInHierarchy) return go;
            return null;
        }
    }
}
