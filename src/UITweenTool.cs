using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Fades panels in and out through their CanvasGroup and plays panel animations.
/// </summary>
public class UITweenTool : MonoSingleton<UITweenTool>
{
    public float duration = 0.3f;

    /// <summary>
    /// Fades the panel in, then runs callback; instant skips the fade time.
    /// </summary>
    public void UIShow(Transform panel, Action callback = null, bool instant = false)
    {
        Fade(panel, 1, callback, instant);
    }

    public void UIHide(Transform panel, Action callback = null, bool instant = false)
    {
        Fade(panel, 0, callback, instant);
    }

    void Fade(Transform panel, float alpha, Action callback, bool instant)
    {
        panel.GetComponent<CanvasGroup>().DOFade(alpha, instant ? 0 : duration).OnComplete(() =>
        {
            if (callback != null)
                callback();
        });
    }

    /// <summary>
    /// Plays the named clip at the given speed, then runs callback.
    /// </summary>
    public void playAnimation(Animation anim, string clip, Action callback, float speed)
    {
        anim[clip].speed = speed;
        anim.Play(clip);
        if (callback != null)
            callback();
    }
}
