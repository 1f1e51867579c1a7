using UnityEngine;

/// <summary>
/// Leads an AI car round the circuit. target stays on the waypoint of route that the car is
/// heading for, and moves on to the next one, round and round, once the car is within
/// reachDistance of it; the AI car steers toward the same target Transform. speed is how fast the
/// car moved over the last frame.
/// </summary>
public class WaypointProgressTracker : MonoBehaviour {

    public Transform[] route;
    public Transform target;
    public float reachDistance = 5;
    public float speed;

    int waypoint;
    Vector3 lastPosition;

    public virtual void  Start (){
        target.position = route[waypoint].position;
        lastPosition = transform.position;
    }

    public virtual void  Update (){
        speed = Vector3.Distance(transform.position, lastPosition) / Time.deltaTime;
        lastPosition = transform.position;
        if (Vector3.Distance(transform.position, target.position) < reachDistance)
        {
            waypoint = (waypoint + 1) % route.Length;
            target.position = route[waypoint].position;
        }
    }
}
