// Stand-in for UniRx's ReactiveProperty (UniRx); not the library. Handed on to System.Reactive.
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;

namespace UniRx;

/// Emits its value to each new subscriber, then each change; an equal value emits nothing.
public class ReactiveProperty<T> : IObservable<T>
{
    readonly BehaviorSubject<T> subject;

    public ReactiveProperty(T initialValue) => subject = new(initialValue);

    public T Value
    {
        get => subject.Value;
        set
        {
            if (!EqualityComparer<T>.Default.Equals(subject.Value, value)) subject.OnNext(value);
        }
    }

    public IDisposable Subscribe(IObserver<T> observer) => subject.Subscribe(observer);
}
