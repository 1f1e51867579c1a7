/*
 * Tests that the waypoint tracker moves the car's target along its route. They also check that
 * each respawn script turns a stalled car toward the tracker's target and leaves a moving car
 * alone. Frames are stepped one at a time, or time is run in a block, and the results are checked
 * against the route.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class WaypointTests : SceneTest
{
    static Transform Point(float x, float z)
    {
        Transform point = Part<Transform>("waypoint");
        point.position = new Vector3(x, 0, z);
        return point;
    }

    [Fact]
    public void TargetMovesOnRoundTheRouteAsTheCarReachesEachWaypoint()
    {
        var car = Car<AIcar>();
        var tracker = car.gameObject.AddComponent<WaypointProgressTracker>();
        tracker.route = new[] { Point(0, 20), Point(0, 40), Point(0, 60) };
        tracker.target = car.target;
        var targets = new List<float>();
        // Over 300 frames, each new target z is recorded once. The 20, 40, 60, 20 result shows the
        // target wraps back to the first waypoint.
        for (int frame = 0; frame < 300; frame++)
        {
            SceneRunner.Frame();
            if (targets.LastOrDefault() != car.target.position.z)
            {
                targets.Add(car.target.position.z);
            }
        }
        Assert.Equal(new float[] { 20, 40, 60, 20 }, targets);
        // The tracker's speed must match the car's z velocity to one decimal place.
        Assert.Equal(car.rigidbody.velocity.z, tracker.speed, 1);
    }

    [Fact]
    public void StalledCarIsTurnedTowardTheTrackersTargetAndAMovingOneIsNot()
    {
        Turns<WaypointProgressTracker, Respawnaidragforce>();
        Turns<WaypointProgressTrackerBanger, RespawnaidragforceBanger>();
        Turns<WaypointProgressTrackerHovercraft, RespawnaidragforceHover>();
    }

    void Turns<TTracker, TRespawn>() where TTracker : WaypointProgressTracker, new() where TRespawn : MonoBehaviour, new()
    {
        // Turns runs three times in one test, so it resets the scene itself each time.
        SceneRunner.Reset();
        // The only waypoint is at x 50, to the right of cars that face +z.
        Transform[] route = { Point(50, 0) };
        var stalled = Car<TTracker>();
        stalled.route = route;
        stalled.gameObject.AddComponent<TRespawn>();
        var moving = Car<TTracker>();
        moving.route = route;
        moving.gameObject.AddComponent<TRespawn>();
        moving.rigidbody.velocity = new Vector3(0, 0, 10);
        SceneRunner.Run(0.5f);
        // 1.25 radians a second toward the waypoint on its right.
        Assert.Equal(0.625, System.MathF.Asin(stalled.transform.forward.x), 0.01);
        // The car given a speed of 10 along z is not turned, so its facing stays straight ahead.
        Assert.Equal(0, moving.transform.forward.x);
    }
}
