// Stand-in for Unity's UI Slider (UnityEngine.UI); not the engine.
using UnityEngine.Events;

namespace UnityEngine.UI;

/// Setting value clamps it and raises onValueChanged only when it changes.
public class Slider : Selectable
{
    float current;

    public float minValue { get; set; }
    public float maxValue { get; set; } = 1;
    public UnityEvent<float> onValueChanged { get; set; } = new();

    public float value
    {
        get => current;
        set
        {
            if (Mathf.Clamp(value, minValue, maxValue) == current) return;
            current = Mathf.Clamp(value, minValue, maxValue);
            onValueChanged.Invoke(current);
        }
    }
}
