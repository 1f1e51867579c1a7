using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Sends a stalled AI car back to the nearest safe point once its speed stays at or below 1.
/// </summary>
public class ResetVehicle : MonoBehaviour
{
    /// <summary>
    /// Needs at least one entry, or ResetCar has no point to copy and throws.
    /// </summary>
    public Transform[] safePoints;
    AIcar AIcar;    
    public float speed;   
    /// <summary>
    /// sec only grows, so after the first 5 seconds the speed check alone decides whether a reset
    /// starts.
    /// </summary>
    public float sec;

    IEnumerator resetcar()
    {
        
        // The speed is checked again after 3 seconds, so a car that recovered in the meantime is
        // not moved.
        yield return new WaitForSeconds(3f);
        if (speed <= 1)
        {
            ResetCar();

        }

        else
        {
            StopCoroutine(resetcar());
        }
    }

    // Update is called once per frame
    void Update()
    {
        // timer essetially that is needed to be had for the ai to be trapped
        sec = sec + Time.deltaTime;
       
     // Requires an AIcar component on this same object.
     speed = gameObject.GetComponent<AIcar>().mySpeed;

        // The non-short-circuit & evaluates both sides. While the car stays slow this starts a new
        // coroutine every frame, and each one checks the speed for itself 3 seconds later.
        if (speed <= 1 & sec > 5)
        {
            StartCoroutine(resetcar());
        }

    }


    /* Respawn system
     * 
     * This script makes the nearest point away from the car goto the 
     * nearest reset point. It can be used for both respqns and reset 
     * buttons 
     * */

    void ResetCar()
    {
        //creates the value transform default value 
        Transform nearest = null;

        //float distance has to be a very large value to start
        float dist = 1e10f;

        //the current position of the car has to be feteched 
        Vector3 position = transform.position;

        /*float distace compares the distance between the car
         * and the marker, it takes the distance of every foreached marker
         * in the array and if it is less it adds it losing track of the 
         * larger distance of the marker
         * */
        foreach (Transform t in safePoints)
        {
            // Nearest means straight-line distance, so a point across a wall can win over one
            // further along the track.
            float curDist = Vector3.Distance(position, t.position);
            if (curDist < dist)
            {
                dist = curDist;
                nearest = t;
            }
        }
        // Copies both position and rotation so the car faces the way the safe point is set up.
        transform.position = nearest.position;
        transform.rotation = nearest.rotation;
    }
}
