// Stand-in for Unity's UI Image (UnityEngine.UI); not the engine.
namespace UnityEngine.UI;

public class Image : Graphic
{
    public Sprite sprite { get; set; }
    public float fillAmount { get; set; } = 1;
}
