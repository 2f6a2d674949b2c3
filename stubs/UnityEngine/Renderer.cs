// Stand-in for Unity's Renderer (UnityEngine); not the engine: nothing is drawn.
namespace UnityEngine;

public class Renderer : Component
{
    public bool enabled { get; set; } = true;
}
