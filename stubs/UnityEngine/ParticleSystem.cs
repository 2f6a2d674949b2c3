// Stand-in for Unity's ParticleSystem (UnityEngine); not the engine: nothing is drawn.
namespace UnityEngine;

public class ParticleSystem : Component
{
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
}
