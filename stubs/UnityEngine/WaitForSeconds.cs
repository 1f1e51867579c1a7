// Stand-in for the Unity engine (see README): a coroutine that yields this resumes after that many
// seconds of game time.
namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
