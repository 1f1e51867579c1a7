// Stand-in for the Unity engine (see README): the base of the game's scripts. The frame loop in
// SceneRunner calls their message methods (Awake, Start, FixedUpdate, Update, LateUpdate).
using System.Collections;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Runs the routine to its first yield now, then on in later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return SceneRunner.StartCoroutine(this, routine);
        }

        /// <summary>Stops the coroutine that was started with this very routine.</summary>
        public void StopCoroutine(IEnumerator routine)
        {
            SceneRunner.StopCoroutine(routine);
        }

        /// <summary>Calls the method of that name on this script after time seconds of game time.</summary>
        public void Invoke(string methodName, float time)
        {
            StartCoroutine(Invoked(methodName, time));
        }

        IEnumerator Invoked(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            SceneRunner.Call(this, methodName, null);
        }
    }
}
