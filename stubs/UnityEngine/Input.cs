// Stand-in for the Unity engine (see README): the keys that the host pressed or released for this
// frame (SceneRunner.PressKey, SceneRunner.ReleaseKey).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<string> pressed = new HashSet<string>();
        internal static readonly HashSet<string> released = new HashSet<string>();

        public static bool GetKeyDown(string name)
        {
            return pressed.Contains(name);
        }

        public static bool GetKeyUp(string name)
        {
            return released.Contains(name);
        }
    }
}
