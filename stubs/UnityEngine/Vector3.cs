// Stand-in for the Unity engine (see README): a point or direction in space.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 up => new Vector3(0, 1, 0);

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 operator *(float d, Vector3 a) => a * d;

        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        /// <summary>The same direction at length 1, or zero for a vector too short to have one.</summary>
        public static Vector3 Normalize(Vector3 value)
        {
            float length = value.magnitude;
            return length > 1e-5f ? value / length : zero;
        }

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        /// <summary>Turns current toward target by at most maxRadiansDelta, and changes its length
        /// toward target's by at most maxMagnitudeDelta.</summary>
        public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
        {
            Vector3 from = Normalize(current);
            Vector3 to = Normalize(target);
            float cosine = Math.Clamp(Dot(from, to), -1f, 1f);
            Vector3 direction = to;
            if (MathF.Acos(cosine) > maxRadiansDelta)
            {
                // The unit vector at right angles to from, in the plane of the turn.
                Vector3 side = Normalize(to - from * cosine);
                if (side.magnitude == 0)
                {
                    side = Normalize(Cross(from, MathF.Abs(from.y) < 0.99f ? up : right));
                }
                direction = from * MathF.Cos(maxRadiansDelta) + side * MathF.Sin(maxRadiansDelta);
            }
            float length = current.magnitude;
            return direction * (length + Math.Clamp(target.magnitude - length, -maxMagnitudeDelta, maxMagnitudeDelta));
        }
    }
}
