// Stand-in for the Unity engine (see README): a text on the screen; nothing is drawn.
namespace UnityEngine
{
    public class GUIText : Behaviour
    {
        public string text = "";
    }
}
