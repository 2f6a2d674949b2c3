// Stand-in for Unity's MonoBehaviour (UnityEngine); not the engine.
using System.Reflection;

namespace UnityEngine;

/// A script: Host calls its Awake, Start, Update and OnDestroy, found by name.
public class MonoBehaviour : Behaviour
{
    internal bool awoken, started;

    /// Calls the named parameterless method (any visibility) once game time has advanced by the given seconds.
    public void Invoke(string methodName, float time)
    {
        MethodInfo method = Host.FindMethod(GetType(), methodName);
        if (method == null) Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
        else Host.AddTimer(this, time, () => Host.Call(this, method));
    }
}
