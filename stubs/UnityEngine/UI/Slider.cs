// Stand-in for Unity's UI Slider (UnityEngine.UI); not the engine.
using UnityEngine.Events;

namespace UnityEngine.UI;

/// Setting value clamps it to 0..1 and raises onValueChanged only when it changes.
public class Slider : Selectable
{
    float current;

    public UnityEvent<float> onValueChanged { get; set; } = new();

    public float value
    {
        get => current;
        set
        {
            if (Mathf.Clamp(value, 0, 1) == current) return;
            current = Mathf.Clamp(value, 0, 1);
            onValueChanged.Invoke(current);
        }
    }
}
