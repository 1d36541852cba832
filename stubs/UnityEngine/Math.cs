// Stand-in for UnityEngine's math types: Vector2, Vector3, Quaternion, Rect, Bounds, Mathf and Random.
namespace UnityEngine
{
    using System;
    using System.Globalization;

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(this.x * this.x + this.y * this.y); }
        }

        public static Vector2 operator -(Vector2 left, Vector2 right)
        {
            return new Vector2(left.x - right.x, left.y - right.y);
        }

        public static implicit operator Vector2(Vector3 value)
        {
            return new Vector2(value.x, value.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y)
            : this(x, y, 0f)
        {
        }

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0f, 0f, 0f); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1f, 1f, 1f); }
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z); }
        }

        public Vector3 normalized
        {
            get
            {
                var length = this.magnitude;
                return length > 1E-05f ? this * (1f / length) : zero;
            }
        }

        public static float Distance(Vector3 from, Vector3 to)
        {
            return (to - from).magnitude;
        }

        public static Vector3 operator +(Vector3 left, Vector3 right)
        {
            return new Vector3(left.x + right.x, left.y + right.y, left.z + right.z);
        }

        public static Vector3 operator -(Vector3 left, Vector3 right)
        {
            return new Vector3(left.x - right.x, left.y - right.y, left.z - right.z);
        }

        public static Vector3 operator *(Vector3 value, float factor)
        {
            return new Vector3(value.x * factor, value.y * factor, value.z * factor);
        }

        public override string ToString()
        {
            // Only x and y are printed; Unity's Vector3.ToString includes z as well.
            return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", this.x, this.y);
        }
    }

    /// <summary>
    /// Nothing rotates, so every rotation is the identity.
    /// </summary>
    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }

        /// <summary>
        /// All three angles are ignored and the identity comes back, where Unity builds the
        /// rotation they describe.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return identity;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public static class Mathf
    {
        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        /// <summary>
        /// The maximum is exclusive, as in Unity, unless it equals the minimum.
        /// </summary>
        public static int Range(int min, int max)
        {
            return max > min ? generator.Next(min, max) : min;
        }

        public static float Range(float min, float max)
        {
            // NextDouble stays below 1, so max itself is never returned, whereas Unity's float
            // Range can return max.
            return min + (float)generator.NextDouble() * (max - min);
        }
    }
}
