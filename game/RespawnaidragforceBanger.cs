using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Banger version. It needs WaypointProgressTrackerBanger on the same object and turns the car
/// toward its target while slow.
/// </summary>
public class RespawnaidragforceBanger : MonoBehaviour
{

    public WaypointProgressTrackerBanger ProgressTrack;
    public WaypointProgressTrackerBanger speedcar;

    public float WaitSeconds;



    public float speed = 1;
    public float resetspeed = 1;
    public float waypoint = 1;

    // Use this for initialization

    void Start()
    {

        // Both fields refer to the same tracker component.
        ProgressTrack = gameObject.GetComponent<WaypointProgressTrackerBanger>();
        speedcar = gameObject.GetComponent<WaypointProgressTrackerBanger>();


    }

    IEnumerator WaitStay()
    {

        //wait seconds allows it to work as a respawn as the first reason for making this script
        yield return new WaitForSeconds(WaitSeconds);

        /* targetdir is is toward the waypoints 
         */
        Vector3 targetDir = ProgressTrack.target.position - transform.position;


        // The step scales with the frame time, so the turn speed is about 1.25 rad/s.
        var step = Time.deltaTime * 1.25f;

        // A magnitude delta of 0 keeps the new direction at unit length.
        Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0f);
        Debug.DrawRay(transform.position, newDir, Color.red);

        transform.rotation = Quaternion.LookRotation(newDir);


    }


    void Update()
    {
        // Fails every frame if the object lacks WaypointProgressTrackerBanger.
        speed = gameObject.GetComponent<WaypointProgressTrackerBanger>().speed;

        //allows the car to function when it drops below the resetspeed value as seen as the first reason for making this script
        if (speed <= resetspeed)
        {
            /* targetdir is is toward the waypoints 
             */
            Vector3 targetDir = ProgressTrack.target.position - transform.position;


            // At 60 fps this step is about 0.021 radians per frame.
            var step = Time.deltaTime * 1.25f;

            // Changes only the facing. Position is left to the driving code.
            Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0f);
            Debug.DrawRay(transform.position, newDir, Color.red);

            // The turn happens only when speed is at or below resetspeed, which defaults to 1.
            transform.rotation = Quaternion.LookRotation(newDir);
        }

        else
        {
            speed = gameObject.GetComponent<WaypointProgressTrackerBanger>().speed;
        }
    }
}
