using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Open panels in the order they opened; the back key (Escape) hides the last one.
/// </summary>
public class AndroidBack : MonoSingleton<AndroidBack>
{
    public static AndroidBack instance
    {
        get { return Instance; }
    }

    public Stack<KeyValuePair<CanvasGroup, Action>> backStack = new Stack<KeyValuePair<CanvasGroup, Action>>();

    /// <summary>
    /// Registers an opened panel; onBack runs when the back key hides it.
    /// </summary>
    public void PushBackStack(CanvasGroup group, Action onBack)
    {
        backStack.Push(new KeyValuePair<CanvasGroup, Action>(group, onBack));
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && backStack.Count > 0)
        {
            KeyValuePair<CanvasGroup, Action> top = backStack.Pop();
            top.Key.alpha = 0;
            top.Key.interactable = false;
            top.Key.blocksRaycasts = false;
            if (top.Value != null)
                top.Value();
        }
    }
}
