// Stand-in for the Unity engine (see README): game time, which SceneRunner advances one fixed step
// a frame.
namespace UnityEngine
{
    public static class Time
    {
        public const float fixedDeltaTime = 0.02f;

        /// <summary>Each frame is one fixed step, in FixedUpdate and Update alike.</summary>
        public static float deltaTime => fixedDeltaTime;

        public static float time { get; internal set; }
    }
}
