// Stand-in for the outside in-app store kit's example window (a billing service, not rebuilt): it
// opens an empty store window and sells nothing: no item, purchase or balance.
using UnityEngine;

namespace Soomla.Store.Example
{
    public static class ExampleWindow
    {
        /// <summary>Puts an active store-window object, named ExampleWindow, in the running scene.</summary>
        public static void OpenWindow()
        {
            new GameObject("ExampleWindow");
        }
    }
}
