// Stand-in for the Unity engine (see README): a part attached to a game object.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public AudioSource audio => GetComponent<AudioSource>();

        public Collider collider => GetComponent<Collider>();

        [Obsolete("Use gameObject.SetActive or gameObject.activeSelf instead.")]
        public bool active
        {
            get => gameObject.activeSelf;
            set => gameObject.SetActive(value);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }
}
