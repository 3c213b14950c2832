// Stand-in for UnityEngine's value types (vectors, rotations, colours, rects, rays) and its Mathf and
// Random helpers. Unity does not run here: this is plain arithmetic for the game's scripts.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Plain float arithmetic for the value types the scripts use, carrying only the members they
    /// call. Unlike Unity, the Vector3 indexer gives z for any index other than 0 and 1 instead of
    /// throwing.
    /// </summary>
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    /// <summary>A unit quaternion; Euler angles in degrees, applied z, then x, then y, as in Unity.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion Euler(Vector3 e)
        {
            Quaternion Axis(float deg, int i)
            {
                float h = deg * Mathf.Deg2Rad / 2, s = (float)Math.Sin(h);
                return new Quaternion(i == 0 ? s : 0, i == 1 ? s : 0, i == 2 ? s : 0, (float)Math.Cos(h));
            }
            return Axis(e.y, 1) * Axis(e.x, 0) * Axis(e.z, 2);
        }

        public Vector3 eulerAngles
        {
            get
            {
                float Deg(double rad) => ((float)(rad * Mathf.Rad2Deg) % 360 + 360) % 360;
                double sx = Math.Clamp(2 * (w * x - y * z), -1, 1);
                return new Vector3(Deg(Math.Asin(sx)), Deg(Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y))),
                    Deg(Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));
            }
        }

        /// <summary>Turns the z axis toward forward, keeping the world's up; a zero vector gives identity.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            float m = forward.magnitude;
            if (m < 1e-6f) return identity;
            return Euler(new Vector3((float)-Math.Asin(forward.y / m) * Mathf.Rad2Deg, (float)Math.Atan2(forward.x, forward.z) * Mathf.Rad2Deg, 0));
        }

        public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z), t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0);
        public static Color white => new Color(1, 1, 1);
        public static Color blue => new Color(0, 0, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
        public override string ToString() => $"({x:0.##}, {y:0.##}, {width:0.##}, {height:0.##})";
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction * (1 / direction.magnitude); }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180), Rad2Deg = (float)(180 / Math.PI);
        public static float Clamp01(float v) => v < 0 ? 0 : v > 1 ? 1 : v;
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
    }

    public static class Random
    {
        static System.Random source = new System.Random();
        public static int seed { set { source = new System.Random(value); } }
        /// <summary>
        /// Draws from [0, 1), where Unity's Random.value can also return 1.
        /// </summary>
        public static float value => (float)source.NextDouble();
    }
}
