// Stand-in for DOTween's shortcut extensions (DG.Tweening); not the library.
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening;

/// Each shortcut puts the end value on the target at once and returns a complete tween.
public static class ShortcutExtensions
{
    public static TweenerCore<float> DOFade(this CanvasGroup target, float endValue, float duration)
    {
        target.alpha = endValue;
        return new();
    }

    public static TweenerCore<Color> DOColor(this Graphic target, Color endValue, float duration)
    {
        target.color = endValue;
        return new();
    }

    public static TweenerCore<Vector3> DOLocalMoveY(this Transform target, float endValue, float duration)
    {
        target.localPosition = new Vector3(target.localPosition.x, endValue, target.localPosition.z);
        return new();
    }
}
