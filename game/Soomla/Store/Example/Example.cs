using UnityEngine;

namespace Soomla.Store.Example {
    public class Example : MonoBehaviour {
        // Use this for initialization
        void Start() {
            // Opens the store window as soon as this object starts.
            ExampleWindow.OpenWindow();
        }
    }
}
