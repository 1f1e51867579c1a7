using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Turns a slow AI car toward its current waypoint target, ignoring the wait.
/// </summary>
public class Respawnaidragforce : MonoBehaviour
{

    public WaypointProgressTracker ProgressTrack;
    public WaypointProgressTracker speedcar;

    public float WaitSeconds;



    public float speed = 1;
    public float resetspeed = 1;
    public float waypoint = 1;

    // Use this for initialization

    void Start()
    {

        // Both fields point to the same WaypointProgressTracker on this object.
        ProgressTrack = gameObject.GetComponent<WaypointProgressTracker>();
        speedcar = gameObject.GetComponent<WaypointProgressTracker>();


    }

    IEnumerator WaitStay()
    {

        //wait seconds allows it to work as a respawn as the first reason for making this script
        yield return new WaitForSeconds(WaitSeconds);

        /* targetdir is is toward the waypoints 
         */
        Vector3 targetDir = ProgressTrack.target.position - transform.position;


        // The turn rate is about 1.25 radians per second regardless of frame rate.
        var step = Time.deltaTime * 1.25f;

        // A magnitude delta of 0 keeps the direction at the length of transform.forward, which is
        // 1.
        Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0f);
        Debug.DrawRay(transform.position, newDir, Color.red);

        transform.rotation = Quaternion.LookRotation(newDir);


    }


    void Update()
    {
        // The speed is read fresh each frame from the tracker, not from this script's field.
        speed = gameObject.GetComponent<WaypointProgressTracker>().speed;

        //allows the car to function when it drops below the resetspeed value as seen as the first reason for making this script
        if (speed <= resetspeed)
        {
            /* targetdir is is toward the waypoints 
             */
            Vector3 targetDir = ProgressTrack.target.position - transform.position;


            // About 1.25 radians per second. A car pointing the opposite way takes roughly 2.5
            // seconds to turn round.
            var step = Time.deltaTime * 1.25f;

            // Only the direction changes. The car is not moved here.
            Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0f);
            Debug.DrawRay(transform.position, newDir, Color.red);

            // Rotation is applied only while speed is at or below resetspeed, so a moving car
            // steers normally.
            transform.rotation = Quaternion.LookRotation(newDir);
        }

        else
        {
            speed = gameObject.GetComponent<WaypointProgressTracker>().speed;
        }
    }
}
