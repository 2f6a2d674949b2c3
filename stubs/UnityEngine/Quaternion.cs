// Stand-in for Unity's Quaternion (UnityEngine); not the engine. The math is handed on to System.Numerics.
using System;
using NQ = System.Numerics.Quaternion;

namespace UnityEngine;

/// A rotation. Euler angles are degrees applied z, then x, then y, as in Unity.
public struct Quaternion
{
    public float x, y, z, w;

    public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);

    public static Quaternion identity => new(0, 0, 0, 1);

    public static Quaternion Euler(float x, float y, float z) => From(NQ.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
    public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);
    public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

    public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
    {
        // A zero forward gets no special case here; Unity returns identity for it.
        Vector3 f = forward.normalized, r = Vector3.Cross(upwards, f).normalized;
        if (r == Vector3.zero) r = Vector3.Cross(Mathf.Abs(f.z) < 0.9f ? Vector3.forward : Vector3.right, f).normalized;
        Vector3 u = Vector3.Cross(f, r);
        return From(NQ.CreateFromRotationMatrix(new(r.x, r.y, r.z, 0, u.x, u.y, u.z, 0, f.x, f.y, f.z, 0, 0, 0, 0, 1)));
    }

    public static Quaternion Inverse(Quaternion q) => From(NQ.Inverse(q.ToNumerics()));

    /// Degrees, each in 0..360.
    public Vector3 eulerAngles
    {
        get
        {
            Vector3 f = this * Vector3.forward, r = this * Vector3.right, u = this * Vector3.up;
            float ex = MathF.Atan2(-f.y, MathF.Sqrt(f.x * f.x + f.z * f.z));
            bool locked = MathF.Abs(f.y) > 0.9999f;
            float ey = locked ? MathF.Atan2(-r.z, r.x) : MathF.Atan2(f.x, f.z), ez = locked ? 0 : MathF.Atan2(r.y, u.y);
            return new(Degrees(ex), Degrees(ey), Degrees(ez));
        }
    }

    static float Degrees(float radians)
    {
        float d = (radians * Mathf.Rad2Deg % 360 + 360) % 360;
        return d >= 360 ? 0 : d;
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) => From(a.ToNumerics() * b.ToNumerics());
    public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(System.Numerics.Vector3.Transform(v.ToNumerics(), q.ToNumerics()));

    NQ ToNumerics() => new(x, y, z, w);
    static Quaternion From(NQ q) => new(q.X, q.Y, q.Z, q.W);
}
