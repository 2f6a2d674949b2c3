// Stand-in for Unity's AnimationState (UnityEngine); not the engine.
namespace UnityEngine;

/// A named clip of an Animation; its length in seconds is 0 unless set.
public class AnimationState
{
    public string name { get; internal set; }
    public float speed { get; set; } = 1;
    public float length { get; set; }
}
