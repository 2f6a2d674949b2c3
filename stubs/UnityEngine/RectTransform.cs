// Stand-in for Unity's RectTransform (UnityEngine); not the engine.
namespace UnityEngine;

public class RectTransform : Transform
{
    public Vector2 sizeDelta { get; set; }
}
