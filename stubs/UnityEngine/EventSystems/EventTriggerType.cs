// Stand-in for Unity's EventTriggerType (UnityEngine.EventSystems); not the engine.
namespace UnityEngine.EventSystems;

public enum EventTriggerType
{
    PointerEnter, PointerExit, PointerDown, PointerUp, PointerClick, Drag, Drop, Scroll,
    Select, Deselect, Move, BeginDrag, EndDrag, Submit, Cancel,
}
