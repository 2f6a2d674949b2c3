// Stand-in for Unity's BaseEventData (UnityEngine.EventSystems); not the engine.
namespace UnityEngine.EventSystems;

public class BaseEventData { }
