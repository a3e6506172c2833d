// Stand-in for the Unity engine (not available here): its value types.
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// A zero vector gives NaN components here, while Unity returns a zero vector when the
        /// length is tiny.
        /// </summary>
        public Vector3 normalized => this * (1 / (float)System.Math.Sqrt(x * x + y * y + z * z));

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        /// <summary>
        /// Up to three decimals, trailing zeros dropped, as (0, 0, -1); Unity prints a fixed count
        /// of decimals.
        /// </summary>
        public override string ToString() => "(" + Text(x) + ", " + Text(y) + ", " + Text(z) + ")";

        internal static string Text(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString() => "(" + Vector3.Text(x) + ", " + Vector3.Text(y) + ")";
    }

    /// <summary>Carries the Euler angles, in degrees.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color green => new Color(0, 1, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
        public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        internal bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public struct LayerMask
    {
        int mask;

        public static implicit operator int(LayerMask layers) => layers.mask;
        public static implicit operator LayerMask(int mask) => new LayerMask { mask = mask };
    }
}
