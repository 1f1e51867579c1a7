// Stand-in for the Unity engine (see README): float maths.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        /// <summary>From a to b by t, with t kept between 0 and 1.</summary>
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }

        /// <summary>1 for zero or more, else -1.</summary>
        public static float Sign(float f)
        {
            return f >= 0 ? 1 : -1;
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }
}
