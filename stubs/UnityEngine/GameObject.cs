// Stand-in for the Unity engine (see README): an object in the running scene.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string name;
        public string tag = "Untagged";

        /// <summary>Creates the object, with its Transform, in the running scene.</summary>
        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            AddComponent<Transform>();
            SceneRunner.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        /// <summary>Active itself and under active parents: only then do its scripts run.</summary>
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        [Obsolete("Use SetActive or activeSelf instead.")]
        public bool active
        {
            get => activeSelf;
            set => SetActive(value);
        }

        public GameObject gameObject => this;

        public Transform transform => (Transform)components[0];

        /// <summary>The first active object of that name in the scene, or null.</summary>
        public static GameObject Find(string name)
        {
            return SceneRunner.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>The first component that is a T, or of a class derived from it.</summary>
        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Calls the method of that name on every script of this object; a method that
        /// takes no argument is called without it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                SceneRunner.Call(script, methodName, value);
            }
        }
    }
}
