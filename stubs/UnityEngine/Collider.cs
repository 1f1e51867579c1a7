// Stand-in for the Unity engine (see README): a box around its object. Triggers come from the host
// (SceneRunner.Trigger); nothing detects overlaps.
namespace UnityEngine
{
    public class Collider : Component
    {
        /// <summary>The box's size, set by the host.</summary>
        public Vector3 size = new Vector3(1, 1, 1);

        public Bounds bounds => new Bounds(transform.position, size);
    }
}
