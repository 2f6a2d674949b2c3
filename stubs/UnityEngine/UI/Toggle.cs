// Stand-in for Unity's UI Toggle (UnityEngine.UI); not the engine.
using UnityEngine.Events;

namespace UnityEngine.UI;

/// Setting isOn raises onValueChanged only when the value changes.
public class Toggle : Selectable
{
    bool on;

    public UnityEvent<bool> onValueChanged { get; set; } = new();

    public bool isOn
    {
        get => on;
        set
        {
            if (on == value) return;
            on = value;
            onValueChanged.Invoke(value);
        }
    }
}
