// Stand-in for Unity's Color (UnityEngine); not the engine.
namespace UnityEngine;

/// <summary>
/// Unlike Unity's Color, no operators, Lerp or conversions.
/// </summary>
public struct Color
{
    public float r, g, b, a;

    public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
    public Color(float r, float g, float b) : this(r, g, b, 1) { }

    public static Color red => new(1, 0, 0);
    public static Color white => new(1, 1, 1);
    public static Color yellow => new(1, 0.92156863f, 0.015686275f);
}
