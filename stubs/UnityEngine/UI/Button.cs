// Stand-in for Unity's UI Button (UnityEngine.UI); not the engine: a press is onClick.Invoke().
using UnityEngine.Events;

namespace UnityEngine.UI;

public class Button : Selectable
{
    public UnityEvent onClick { get; set; } = new();
}
