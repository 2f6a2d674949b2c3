// Stands for the Unity player loop (scene, lifecycle calls, timers, frames); a stand-in-only API, not the engine's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// Drives the scene as the Unity player would. Assets (prefabs, placeholders) are not in the scene.
public static class Host
{
    internal static readonly List<GameObject> objects = new();
    internal static readonly List<MonoBehaviour> behaviours = new();
    static readonly List<(MonoBehaviour owner, float due, long order, Action run)> timers = new();
    static readonly List<Object> toDestroy = new();
    static readonly Dictionary<(Type, string), MethodInfo> methods = new();
    static long timerCount;

    /// A new prefab asset that Resources.Load returns for this path (replacing an earlier one).
    public static GameObject CreatePrefab(string resourcesPath)
        => (GameObject)(Resources.assets[resourcesPath] = new GameObject(resourcesPath.Substring(resourcesPath.LastIndexOf('/') + 1), true));

    /// Pending Starts, Updates, due Invoke timers, pending Destroys, input bookkeeping, then time advances one frame.
    public static void Frame()
    {
        foreach (MonoBehaviour mb in behaviours.ToArray())
            if (Live(mb) && !mb.started)
            {
                mb.started = true;
                Call(mb, "Start");
            }
        // Frame never calls LateUpdate or FixedUpdate, which Unity runs every frame.
        foreach (MonoBehaviour mb in behaviours.ToArray())
            if (Live(mb) && mb.started) Call(mb, "Update");
        foreach (var timer in timers.Where(t => t.due <= Time.time + 1e-4f).OrderBy(t => t.due).ThenBy(t => t.order).ToList())
            if (timers.Remove(timer)) timer.run();
        while (toDestroy.Count > 0)
        {
            Object o = toDestroy[0];
            toDestroy.RemoveAt(0);
            DestroyNow(o);
        }
        Input.EndFrame();
        Time.frameCount++;
    }

    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++) Frame();
    }

    /// Forgets the scene (its objects now count as destroyed), prefabs, timers, input, Debug.messages, HUD texts; time restarts at 0.
    public static void Reset()
    {
        // Objects are only marked destroyed: no OnDestroy runs, unlike Unity unloading a scene.
        foreach (GameObject go in objects)
        {
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
        }
        objects.Clear();
        behaviours.Clear();
        timers.Clear();
        toDestroy.Clear();
        Resources.assets.Clear();
        Input.Clear();
        Debug.messages.Clear();
        bl_HUDText.current = null;
        Time.frameCount = 0;
    }

    static bool Live(MonoBehaviour mb) => mb.awoken && mb.enabled && mb.gameObject.InScene && mb.gameObject.activeInHierarchy;

    internal static void Awake(MonoBehaviour mb)
    {
        if (mb.awoken || !mb.gameObject.InScene || !mb.gameObject.activeInHierarchy) return;
        mb.awoken = true;
        // No OnEnable follows, as it would in Unity.
        Call(mb, "Awake");
    }

    internal static void AwakeTree(GameObject go)
    {
        if (!go.InScene || !go.activeInHierarchy) return;
        foreach (Component c in go.components.ToArray())
            if (c is MonoBehaviour mb) Awake(mb);
        foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
    }

    internal static void Call(MonoBehaviour mb, string methodName) => Call(mb, FindMethod(mb.GetType(), methodName));
    /// <summary>
    /// Exceptions thrown by a message escape Frame and stop it; Unity logs them and carries on with
    /// the other scripts.
    /// </summary>
    internal static void Call(MonoBehaviour mb, MethodInfo method) => method?.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, null, null);

    internal static MethodInfo FindMethod(Type type, string name)
    {
        if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
        for (Type t = type; t != null && found == null; t = t.BaseType)
            found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        return methods[(type, name)] = found;
    }

    internal static void AddTimer(MonoBehaviour owner, float delay, Action run) => timers.Add((owner, Time.time + delay, timerCount++, run));
    internal static void CancelTimers(MonoBehaviour mb) => timers.RemoveAll(t => ReferenceEquals(t.owner, mb));

    internal static void Destroy(Object o)
    {
        if (!toDestroy.Contains(o)) toDestroy.Add(o);
    }

    static void DestroyNow(Object o)
    {
        if (o.destroyed) return;
        if (o is GameObject go)
        {
            foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            go.components.ToList().ForEach(DestroyNow);
            go.transform.parentTransform?.children.Remove(go.transform);
            objects.Remove(go);
        }
        else if (o is Component c)
        {
            c.gameObject.components.Remove(c);
            if (c is MonoBehaviour mb)
            {
                behaviours.Remove(mb);
                CancelTimers(mb);
                // Only OnDestroy runs; Unity calls OnDisable first on an enabled, active
                // behaviour.
                if (mb.awoken) Call(mb, "OnDestroy");
            }
        }
        o.destroyed = true;
    }
}
