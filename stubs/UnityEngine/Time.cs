// Stand-in for the Unity engine (see README): game time, which SceneRunner advances one fixed step
// a frame.
namespace UnityEngine
{
    public static class Time
    {
        public const float fixedDeltaTime = 0.02f;

        public static float deltaTime { get; internal set; } = fixedDeltaTime;

        public static float time { get; internal set; }
    }
}
