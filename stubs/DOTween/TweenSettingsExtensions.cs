// Stand-in for DOTween's TweenCallback and TweenSettingsExtensions (DG.Tweening); not the library.
namespace DG.Tweening;

public delegate void TweenCallback();

public static class TweenSettingsExtensions
{
    /// The tween is already complete, so the callback runs at once.
    public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
    {
        action?.Invoke();
        return t;
    }
}
