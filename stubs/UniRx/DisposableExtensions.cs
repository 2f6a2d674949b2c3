// Stand-in for UniRx's AddTo helpers (UniRx); not the library.
using System;
using UnityEngine;

namespace UniRx;

public static class DisposableExtensions
{
    /// Ends the subscription when the component's GameObject is destroyed.
    public static T AddTo<T>(this T disposable, Component component) where T : IDisposable
    {
        DestroyTrigger trigger = component.gameObject.GetComponent<DestroyTrigger>() ?? component.gameObject.AddComponent<DestroyTrigger>();
        trigger.held.Add(disposable);
        return disposable;
    }

    /// Ends the subscription when the container is cleared or disposed.
    public static T AddTo<T>(this T disposable, CompositeDisposable container) where T : IDisposable
    {
        container.Add(disposable);
        return disposable;
    }
}
