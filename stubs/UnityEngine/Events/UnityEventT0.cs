// Stand-in for Unity's UnityEvent<T0> (UnityEngine.Events); not the engine.
namespace UnityEngine.Events;

public class UnityEvent<T0> : UnityEventBase
{
    public void AddListener(UnityAction<T0> call) => Add(call);

    public void Invoke(T0 arg0)
    {
        foreach (UnityAction<T0> call in Calls()) call(arg0);
    }
}
