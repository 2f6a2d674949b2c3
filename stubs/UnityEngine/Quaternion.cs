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
    public static Quaternion AngleAxis(float angle, Vector3 axis) => From(NQ.CreateFromAxisAngle(axis.normalized.ToNumerics(), angle * Mathf.Deg2Rad));
    public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

    public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
    {
        Vector3 f = forward.normalized, r = Vector3.Cross(upwards, f).normalized;
        if (r == Vector3.zero) r = Vector3.Cross(Mathf.Abs(f.z) < 0.9f ? Vector3.forward : Vector3.right, f).normalized;
        Vector3 u = Vector3.Cross(f, r);
        return From(NQ.CreateFromRotationMatrix(new(r.x, r.y, r.z, 0, u.x, u.y, u.z, 0, f.x, f.y, f.z, 0, 0, 0, 0, 1)));
    }

    public static Quaternion Inverse(Quaternion q) => From(NQ.Inverse(q.ToNumerics()));
    public static float Dot(Quaternion a, Quaternion b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => From(NQ.Slerp(a.ToNumerics(), b.ToNumerics(), Mathf.Clamp01(t)));

    /// In degrees.
    public static float Angle(Quaternion a, Quaternion b)
    {
        float d = MathF.Min(MathF.Abs(Dot(a, b)), 1);
        return d > 1 - 1e-6f ? 0 : MathF.Acos(d) * 2 * Mathf.Rad2Deg;
    }

    public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
    {
        float angle = Angle(from, to);
        return angle == 0 ? to : From(NQ.Slerp(from.ToNumerics(), to.ToNumerics(), MathF.Min(1, maxDegreesDelta / angle)));
    }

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
        set => this = Euler(value);
    }

    static float Degrees(float radians)
    {
        float d = (radians * Mathf.Rad2Deg % 360 + 360) % 360;
        return d >= 360 ? 0 : d;
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) => From(a.ToNumerics() * b.ToNumerics());
    public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(System.Numerics.Vector3.Transform(v.ToNumerics(), q.ToNumerics()));
    public static bool operator ==(Quaternion a, Quaternion b) => Dot(a, b) > 1 - 1e-6f;
    public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);
    public override bool Equals(object other) => other is Quaternion q && (x, y, z, w) == (q.x, q.y, q.z, q.w);
    public override int GetHashCode() => HashCode.Combine(x, y, z, w);

    NQ ToNumerics() => new(x, y, z, w);
    static Quaternion From(NQ q) => new(q.X, q.Y, q.Z, q.W);
}
