// Stand-in for Unity's legacy Animation (UnityEngine); not the engine.
using System.Collections.Generic;

namespace UnityEngine;

/// Plays named clips; a clip plays for length / speed seconds of game time.
public class Animation : Behaviour
{
    readonly Dictionary<string, AnimationState> states = new();
    AnimationState playing;
    float startTime;

    public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState { name = name };

    public bool Play(string animation)
    {
        (playing, startTime) = (this[animation], Time.time);
        return true;
    }

    /// Replays the last clip; false when none was played.
    public bool Play() => playing != null && Play(playing.name);
    public bool isPlaying => playing != null && (Time.time - startTime) * Mathf.Abs(playing.speed) < playing.length;
}
