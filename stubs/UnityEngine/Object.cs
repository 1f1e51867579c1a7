// Stand-in for the Unity engine (see README): base of everything in a scene.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>Removes a game object, with its children, or a component at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            SceneRunner.Destroy(obj);
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj);
        }
    }
}
