// Stand-in for Unity's EventTrigger (UnityEngine.EventSystems); not the engine.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems;

/// Entries of event type and callback. Nothing raises pointer events here: a test invokes an entry's callback.
public class EventTrigger : MonoBehaviour
{
    public List<Entry> triggers = new();

    public class TriggerEvent : UnityEvent<BaseEventData> { }

    public class Entry
    {
        public EventTriggerType eventID = EventTriggerType.PointerClick;
        public TriggerEvent callback = new();
    }
}
