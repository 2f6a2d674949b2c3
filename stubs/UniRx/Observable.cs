// Stand-in for UniRx's Observable operators (UniRx); not the library. Handed on to System.Reactive, whose Subscribe callers use.
using System;

namespace UniRx;

public static class Observable
{
    public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate) => System.Reactive.Linq.Observable.Where(source, predicate);
}
