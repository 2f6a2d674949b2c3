// Stand-in for Unity's UnityEventBase (UnityEngine.Events); not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events;

/// The listeners of a UnityEvent, run in the order added.
public abstract class UnityEventBase
{
    readonly List<Delegate> calls = new();

    protected void Add(Delegate call) => calls.Add(call);
    protected void Remove(Delegate call) => calls.RemoveAll(call.Equals);
    protected Delegate[] Calls() => calls.ToArray();
}
