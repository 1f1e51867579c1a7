/*
 * Turns objectToDeActivate off after secs seconds, timed by coroutines that Update starts.
 */
using UnityEngine;
using System.Collections;

public class Deactivate : MonoBehaviour {

    public GameObject objectToDeActivate;

    public float secs = 3;

    // Update is called once per frame
    void Update ()
    {
       // A fresh coroutine starts every frame while this component runs.
       StartCoroutine(deactivate1());

    }
      

     IEnumerator deactivate1()
     {
        yield return new WaitForSeconds(secs);
        objectToDeActivate.SetActive(false);
     }

}
