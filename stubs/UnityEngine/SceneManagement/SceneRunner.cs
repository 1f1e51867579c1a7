// Stand-in for the Unity engine (see README): the running scene and the frame loop that the engine
// runs, with the few calls by which the host (the example, the tests) builds and drives a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.SceneManagement
{
    public static class SceneRunner
    {
        const double step = 0.02;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
        internal static bool levelLoaded;
        static int frame;

        /// <summary>Ends the scene and starts time again from 0; saved settings stay.</summary>
        public static void Reset()
        {
            EndScene();
            frame = 0;
            Time.time = 0;
            Application.loadedLevelName = null;
            Application.openedURL = null;
        }

        /// <summary>Points PlayerPrefs at another file, and reads that one from now on.</summary>
        public static void UsePrefsFile(string path)
        {
            PlayerPrefs.UseFile(path);
        }

        /// <summary>The key is down in the next frame only.</summary>
        public static void PressKey(string name)
        {
            Input.pressed.Add(name);
        }

        public static void ReleaseKey(string name)
        {
            Input.released.Add(name);
        }

        /// <summary>Two colliders meet: message (OnTriggerEnter, OnTriggerStay or OnTriggerExit)
        /// goes to the scripts of both, each given the other's collider.</summary>
        public static void Trigger(string message, GameObject first, GameObject second)
        {
            first.SendMessage(message, second.GetComponent<Collider>());
            second.SendMessage(message, first.GetComponent<Collider>());
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / step); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>One frame of one fixed step: Awake and Start for new scripts, FixedUpdate, the
        /// bodies moved, Update, coroutines resumed, LateUpdate; then what was destroyed goes, and
        /// the whole scene if a level was loaded.</summary>
        public static void Frame()
        {
            double now = frame * step;
            Time.time = (float)now;
            foreach (MonoBehaviour script in Running().Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake", null);
            }
            foreach (MonoBehaviour script in Running().Where(s => s.enabled && !s.started))
            {
                script.started = true;
                Call(script, "Start", null);
            }
            // Each frame here runs exactly one FixedUpdate, whereas Unity may run none or several
            // fixed steps between two Updates.
            Each("FixedUpdate");
            foreach (Rigidbody body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null).ToList())
            {
                body.transform.position += body.velocity * Time.fixedDeltaTime;
            }
            Each("Update");
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!coroutine.done && frame > coroutine.yieldedFrame && now >= coroutine.resumeTime - 1e-9)
                {
                    Resume(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.done);
            Each("LateUpdate");
            Input.pressed.Clear();
            Input.released.Clear();
            if (levelLoaded)
            {
                EndScene();
            }
            foreach (Object gone in doomed.ToList())
            {
                Remove(gone);
            }
            doomed.Clear();
            frame++;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Resume(coroutine);
            return coroutine;
        }

        internal static void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine coroutine in coroutines.Where(c => c.routine == routine))
            {
                coroutine.done = true;
            }
        }

        internal static void Destroy(Object obj)
        {
            doomed.Add(obj);
        }

        /// <summary>Calls the script's method of that name, whatever its access, with the argument
        /// where it takes one.</summary>
        internal static void Call(MonoBehaviour script, string name, object argument)
        {
            MethodInfo method = Method(script.GetType(), name, argument != null);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static MethodInfo Method(Type type, string name, bool withArgument)
        {
            if (!methods.TryGetValue((type, name, withArgument), out MethodInfo found))
            {
                for (Type declaring = type; found == null && declaring != typeof(MonoBehaviour); declaring = declaring.BaseType)
                {
                    found = declaring.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1)
                        .OrderBy(m => m.GetParameters().Length == (withArgument ? 1 : 0) ? 0 : 1)
                        .FirstOrDefault();
                }
                methods[(type, name, withArgument)] = found;
            }
            return found;
        }

        static List<MonoBehaviour> Running()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour script in Running().Where(s => s.started))
            {
                if (script.enabled && script.gameObject.activeInHierarchy)
                {
                    Call(script, message, null);
                }
            }
        }

        static void Resume(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutine.done = true;
                return;
            }
            coroutine.yieldedFrame = frame;
            coroutine.resumeTime = frame * step + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        /// <summary>
        /// Removing calls no OnDisable or OnDestroy, which Unity does, and the removed object does
        /// not come to compare equal to null as a destroyed Unity object does; code holding it
        /// still sees a live reference.
        /// </summary>
        static void Remove(Object gone)
        {
            if (gone is GameObject gameObject)
            {
                objects.Remove(gameObject);
                foreach (Transform child in gameObject.transform.children.ToArray())
                {
                    Remove(child.gameObject);
                }
                gameObject.transform.parent = null;
            }
            else if (gone is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            foreach (Coroutine coroutine in coroutines.Where(c => c.owner == gone || c.owner.gameObject == gone))
            {
                coroutine.done = true;
            }
        }

        /// <summary>
        /// Every object goes, with no OnDestroy calls; Unity keeps objects marked DontDestroyOnLoad
        /// across a level load, and no such mark exists here.
        /// </summary>
        static void EndScene()
        {
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            Input.pressed.Clear();
            Input.released.Clear();
            levelLoaded = false;
        }
    }
}
