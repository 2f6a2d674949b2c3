// Stand-in for UniRx's CompositeDisposable (UniRx); not the library. Handed on to System.Reactive.
using System;

namespace UniRx;

/// Holds subscriptions; Clear ends those held so far, Dispose ends them and any added later.
public class CompositeDisposable : IDisposable
{
    readonly System.Reactive.Disposables.CompositeDisposable held = new();

    public void Add(IDisposable item) => held.Add(item);
    public void Clear() => held.Clear();
    public void Dispose() => held.Dispose();
}
