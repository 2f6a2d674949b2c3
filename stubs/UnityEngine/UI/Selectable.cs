// Stand-in for Unity's UI Selectable (UnityEngine.UI); not the engine.
namespace UnityEngine.UI;

public class Selectable : Behaviour
{
    public bool interactable { get; set; } = true;
}
