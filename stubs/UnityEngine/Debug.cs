// Stand-in for the Unity engine (see README): there is no renderer, so nothing is drawn.
namespace UnityEngine
{
    public static class Debug
    {
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }
}
