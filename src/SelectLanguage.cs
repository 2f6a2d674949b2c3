using UnityEngine;

/// <summary>
/// The language picker window; IsShown tells whether it was opened.
/// </summary>
public static class SelectLanguage
{
    public static bool IsShown;

    public static void Show()
    {
        IsShown = true;
        Debug.Log("SelectLanguage shown");
    }
}
