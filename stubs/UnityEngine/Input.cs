// Stand-in for Unity's Input (UnityEngine); not the engine. The host (tests, example) presses keys with SetKey and SetAxis.
using System.Collections.Generic;

namespace UnityEngine;

/// Keys and axes as the host set them; "down" and "up" compare with the previous frame.
public static class Input
{
    static readonly HashSet<KeyCode> held = new(), previous = new();
    static readonly Dictionary<string, float> axes = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !previous.Contains(key);
    public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && previous.Contains(key);
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

    /// Stand-in only: holds (true) or releases (false) a key from now on.
    public static void SetKey(KeyCode key, bool held)
    {
        if (held) Input.held.Add(key);
        else Input.held.Remove(key);
    }

    /// Stand-in only: sets an axis from now on.
    public static void SetAxis(string axis, float value) => axes[axis] = value;

    internal static void EndFrame()
    {
        previous.Clear();
        previous.UnionWith(held);
    }

    internal static void Clear()
    {
        held.Clear();
        previous.Clear();
        axes.Clear();
    }
}
