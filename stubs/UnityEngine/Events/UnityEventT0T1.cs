// Stand-in for Unity's UnityEvent<T0, T1> (UnityEngine.Events); not the engine.
namespace UnityEngine.Events;

public class UnityEvent<T0, T1> : UnityEventBase
{
    public void AddListener(UnityAction<T0, T1> call) => Add(call);
    public void RemoveListener(UnityAction<T0, T1> call) => Remove(call);

    public void Invoke(T0 arg0, T1 arg1)
    {
        foreach (UnityAction<T0, T1> call in Calls()) call(arg0, arg1);
    }
}
