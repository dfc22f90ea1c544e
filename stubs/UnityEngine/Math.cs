// Stand-in for Unity's math types (Vector3, Vector2, Quaternion, Color, Mathf): the members the scripts and stand-ins use.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        /// <summary>
        /// Equals here uses the approximate ==, unlike Unity, whose Equals compares the three
        /// components exactly.
        /// </summary>
        public override bool Equals(object o) => o is Vector3 v && v == this;
        public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => t >= 1 ? b : a + (b - a) * Mathf.Clamp01(t);
        public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        /// <summary>Component-wise division; a zero divisor gives 0, where Unity would give a degenerate value.</summary>
        public static Vector3 Unscale(Vector3 a, Vector3 b) => new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
    }

    /// <summary>Keeps the Euler angles it was made from; only the angles are used by the stand-in.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;
        Vector3 euler;
        public static Quaternion identity => Euler(0, 0, 0);
        public static Quaternion Euler(float ex, float ey, float ez) => Euler(new Vector3(ex, ey, ez));
        public static Quaternion Euler(Vector3 e)
        {
            double r = Math.PI / 360;
            double cx = Math.Cos(e.x * r), sx = Math.Sin(e.x * r), cy = Math.Cos(e.y * r), sy = Math.Sin(e.y * r), cz = Math.Cos(e.z * r), sz = Math.Sin(e.z * r);
            return new Quaternion
            {
                euler = e,
                x = (float)(sx * cy * cz + cx * sy * sz),
                y = (float)(cx * sy * cz - sx * cy * sz),
                z = (float)(cx * cy * sz - sx * sy * cz),
                w = (float)(cx * cy * cz + sx * sy * sz)
            };
        }
        /// <summary>
        /// Gives back the angles exactly as passed to Euler, unlike Unity, which derives them from
        /// the rotation and wraps them into 0 to 360, so Euler(-90, 0, 0) reads back -90 here.
        /// </summary>
        public Vector3 eulerAngles => euler;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Abs(float f) => Math.Abs(f);
        public static float Clamp01(float f) => f < 0 ? 0 : f > 1 ? 1 : f;
        /// <summary>Shortest signed turn from one angle to another, in degrees.</summary>
        public static float DeltaAngle(float current, float target)
        {
            float d = (target - current) % 360f;
            // A difference of exactly -180 stays -180 here, where Unity returns 180.
            return d > 180f ? d - 360f : d < -180f ? d + 360f : d;
        }
        public static float Lerp(float a, float b, float t) => t >= 1 ? b : a + (b - a) * Clamp01(t);
    }
}
