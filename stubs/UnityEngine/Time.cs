// Stand-in for Unity's Time (UnityEngine); not the engine.
namespace UnityEngine;

/// Game time at 30 frames a second, advanced by Host.Frame.
public static class Time
{
    public static int frameCount { get; internal set; }
    public static float time => (float)(frameCount / 30.0);
}
