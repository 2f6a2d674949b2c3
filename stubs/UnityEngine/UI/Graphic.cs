// Stand-in for Unity's UI Graphic (UnityEngine.UI); not the engine: nothing is drawn.
namespace UnityEngine.UI;

public class Graphic : Behaviour
{
    public Color color { get; set; } = Color.white;
    /// Unity gives a UI element a RectTransform; here it takes the Transform's place when first asked for.
    public RectTransform rectTransform => transform as RectTransform ?? gameObject.AddComponent<RectTransform>();
}
