using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Hovercraft version. It turns the craft toward the tracker target while its speed is at or below
/// resetspeed.
/// </summary>
public class RespawnaidragforceHover : MonoBehaviour
{

    public WaypointProgressTrackerHovercraft ProgressTrack;
    public WaypointProgressTrackerHovercraft speedcar;

    public float WaitSeconds;



    public float speed = 1;
    public float resetspeed = 1;
    public float waypoint = 1;

    // Use this for initialization

    void Start()
    {

        // Requires WaypointProgressTrackerHovercraft on this object. Both fields hold the same
        // component.
        ProgressTrack = gameObject.GetComponent<WaypointProgressTrackerHovercraft>();
        speedcar = gameObject.GetComponent<WaypointProgressTrackerHovercraft>();


    }

    IEnumerator WaitStay()
    {

        //wait seconds allows it to work as a respawn as the first reason for making this script
        yield return new WaitForSeconds(WaitSeconds);

        /* targetdir is is toward the waypoints 
         */
        Vector3 targetDir = ProgressTrack.target.position - transform.position;


        // About 1.25 radians per second, independent of frame rate.
        var step = Time.deltaTime * 1.25f;

        // A magnitude delta of 0 keeps the direction at the length of transform.forward, so it is
        // not scaled.
        Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0f);
        Debug.DrawRay(transform.position, newDir, Color.red);

        transform.rotation = Quaternion.LookRotation(newDir);


    }


    void Update()
    {
        // The speed is taken from the tracker each frame.
        speed = gameObject.GetComponent<WaypointProgressTrackerHovercraft>().speed;

        //allows the car to function when it drops below the resetspeed value as seen as the first reason for making this script
        if (speed <= resetspeed)
        {
            /* targetdir is is toward the waypoints 
             */
            Vector3 targetDir = ProgressTrack.target.position - transform.position;


            // Example: at 30 fps each frame turns about 0.042 radians.
            var step = Time.deltaTime * 1.25f;

            // Only rotation toward target.position changes. The craft is not moved here.
            Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0f);
            Debug.DrawRay(transform.position, newDir, Color.red);

            // The craft turns only when slow, so at speed the tracker's own steering is left
            // alone.
            transform.rotation = Quaternion.LookRotation(newDir);
        }

        else
        {
            speed = gameObject.GetComponent<WaypointProgressTrackerHovercraft>().speed;
        }
    }
}
