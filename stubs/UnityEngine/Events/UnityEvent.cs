// Stand-in for Unity's UnityEvent (UnityEngine.Events); not the engine.
namespace UnityEngine.Events;

public class UnityEvent : UnityEventBase
{
    public void AddListener(UnityAction call) => Add(call);
    public void RemoveListener(UnityAction call) => Remove(call);

    public void Invoke()
    {
        foreach (UnityAction call in Calls()) call();
    }
}
