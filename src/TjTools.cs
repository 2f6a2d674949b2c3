using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Small helpers for saves and UI.
/// </summary>
public class TjTools : Singleton<TjTools>
{
    TjTools() { }

    /// <summary>
    /// The saved value under key, or defaultValue when nothing is saved.
    /// </summary>
    public T LoadES2<T>(string key, T defaultValue)
    {
        return ES2.Exists(key) ? ES2.Load<T>(key) : defaultValue;
    }

    /// <summary>
    /// Adds a listener for one pointer event, adding an EventTrigger to the object if it has none.
    /// </summary>
    public void AddEventTrigger(Transform t, EventTriggerType type, UnityAction<BaseEventData> action)
    {
        EventTrigger trigger = t.GetComponent<EventTrigger>();
        if (trigger == null)
            trigger = t.gameObject.AddComponent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = type;
        entry.callback.AddListener(action);
        trigger.triggers.Add(entry);
    }

    /// <summary>
    /// Sizes the image to the given size.
    /// </summary>
    public void SetTextureFit(Image image, Vector2 size)
    {
        image.rectTransform.sizeDelta = size;
    }
}
