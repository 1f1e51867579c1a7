// Stand-in for the Unity engine (see README): a running coroutine, which SceneRunner resumes.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int yieldedFrame;
        internal double resumeTime;
        internal bool done;
    }
}
