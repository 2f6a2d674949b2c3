// Stand-in for Unity's EventTriggerType (UnityEngine.EventSystems); not the engine.
namespace UnityEngine.EventSystems;

public enum EventTriggerType
{
    PointerUp, PointerClick,
}
