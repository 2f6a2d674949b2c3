// Stand-in for Unity's Vector2 (UnityEngine); not the engine.
namespace UnityEngine;

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public static Vector2 one => new(1, 1);

    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
}
