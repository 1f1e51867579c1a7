/*
 * Destroys its GameObject timeOut seconds after Awake, optionally detaching the children first so
 * they are left in place.
 */
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour {
    public float timeOut = 1.0f;
    public bool detachChildren = false;
    public virtual void  Awake (){
        Invoke("DestroyNow", timeOut);
    }

    public virtual void DestroyNow()
	{
        if (detachChildren)
		{
			transform.DetachChildren();
		}
		DestroyObject(gameObject);
	}
}
