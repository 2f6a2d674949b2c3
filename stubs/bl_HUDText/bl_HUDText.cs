// Stand-in for the bl_HUDText floating-text plug-in and its bl_Guidance enum; not the plug-in.
using System.Collections.Generic;
using UnityEngine;

/// Keeps each text it is asked to show in texts.
public class bl_HUDText
{
    internal static bl_HUDText current;
    public static bl_HUDText instance => current ??= new();

    public readonly List<(string text, Transform target, Color color, bl_Guidance guidance)> texts = new();

    public void NewImage(string text, Transform trans, Color color, int size, float speed, float yAcceleration, float yAccelerationScaleFactor, bl_Guidance guidance)
        => texts.Add((text, trans, color, guidance));
}

public enum bl_Guidance { Up, Down }
