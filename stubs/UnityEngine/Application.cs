// Stand-in for the Unity engine (see README). There are no scene files: loading a level records its
// name and ends the running scene at the end of the frame; an address is recorded, not opened.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>The last address that OpenURL was given.</summary>
        public static string openedURL { get; internal set; }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            SceneRunner.levelLoaded = true;
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }
    }
}
