// Stand-in for the Unity engine (see README): a picture on the screen; nothing is drawn.
namespace UnityEngine
{
    public class GUITexture : Behaviour
    {
    }
}
