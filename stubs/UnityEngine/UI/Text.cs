// Stand-in for Unity's UI Text (UnityEngine.UI); not the engine.
namespace UnityEngine.UI;

public class Text : Graphic
{
    public string text { get; set; } = "";
    public int fontSize { get; set; } = 14;
}
