// Stand-in for Unity's RectTransform (UnityEngine); not the engine.
namespace UnityEngine
{
    /// The Transform of a UI element.
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchoredPosition { get; set; }
    }
}
