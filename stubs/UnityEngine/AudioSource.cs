// Stand-in for the Unity engine (see README): a sound source that plays nothing.
namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        public float pitch = 1;
    }
}
