// Stand-in for UniRx's destroy trigger (UniRx); not the library.
using UnityEngine;

namespace UniRx;

/// Disposes what AddTo gave it when its GameObject is destroyed.
public class DestroyTrigger : MonoBehaviour
{
    internal readonly CompositeDisposable held = new();

    void OnDestroy() => held.Dispose();
}
