/*
 * Runs the AI car scripts through scripted frames and checks steering, lap distance, speed caps,
 * brake and ground zones, engine pitch, the end of a banger race and handling in the air. Each
 * test builds its car with Car<T>, moves game time with SceneRunner, feeds checkpoints and
 * triggers through Pass, Stay and Trigger, and then reads the car's public fields.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AIcarTests : SceneTest
{
    [Fact]
    public void AIcarSteersTowardItsTargetAndDrives()
    {
        var car = Car<AIcar>();
        // A target ahead and to the right (x 10, z 10) should give strong right steering and a
        // rightward yaw. Run(1) is one second of game time, which is 50 fixed steps of 0.02 s.
        car.target.position = new Vector3(10, 0, 10);
        SceneRunner.Run(1);
        Assert.True(car.horizontal > 0.6f);
        Assert.True(car.rigidbody.velocity.z > 5);
        Assert.True(car.transform.position.z > 2);
        Assert.True(car.rigidbody.angularVelocity.y > 0);

        // A target far ahead and to the left flips the sign of the steering within a single frame.
        car.target.position = new Vector3(-10, 0, 100);
        SceneRunner.Frame();
        Assert.True(car.horizontal < 0);
    }

    [Fact]
    public void DistanceCountsCheckpointsAndLapsAndTheCarStopsAfterLapSix()
    {
        var car = Car<AIcar>();
        Pass(car, "2");
        Assert.Equal(2, car.distance);
        // The expected distances fit nine per lap plus the number of the last checkpoint: one lap
        // and then checkpoint 4 give 9 + 4 = 13.
        Pass(car, "lapadd", "4");
        Assert.Equal(13, car.distance);
        // After five laps in all the cap is still 50, and the sixth lap drops it to 0.
        Pass(car, "lapadd", "lapadd", "lapadd", "lapadd");
        Assert.Equal(50, car.maxSpeed);
        Pass(car, "lapadd");
        Assert.Equal(0, car.maxSpeed);
        // With maxSpeed at 0, the forward speed should hold to three decimals over a whole second,
        // so the car adds no more drive.
        float speed = car.rigidbody.velocity.z;
        SceneRunner.Run(1);
        Assert.Equal(speed, car.rigidbody.velocity.z, 3);
    }

    [Fact]
    public void BrakeAndGroundZonesLastUntilTheCarLeavesATrigger()
    {
        var car = Car<AIcar>();
        // This is the drag the car should go back to once it leaves the zone.
        car.dragforvehicle = 0.1f;
        GameObject brake = Zone("brake");
        // At rest in a brake zone the car keeps full throttle; only at speed (30 here) does it
        // brake, at -0.3.
        SceneRunner.Frame();
        Stay(car.gameObject, brake);
        Assert.Equal(1, car.throttle);

        car.rigidbody.velocity = new Vector3(0, 0, 30);
        SceneRunner.Frame();
        Stay(car.gameObject, brake);
        Assert.Equal(-0.3f, car.throttle);
        // A ground zone sets drag to 0.55. The exit is sent for the brake trigger, yet it should
        // restore both throttle 1 and the drag of 0.1.
        Stay(car.gameObject, Zone("ground"));
        Assert.Equal(0.55f, car.rigidbody.drag);
        SceneRunner.Trigger("OnTriggerExit", car.gameObject, brake);
        Assert.Equal(1, car.throttle);
        Assert.Equal(0.1f, car.rigidbody.drag);
    }

    [Fact]
    public void EnginePitchRisesWithSpeedInBandsUpToTwo()
    {
        var car = Car<AIcar>();
        // With maxSpeed 0 the car adds no speed of its own, so the pitch follows the speeds set by
        // hand: 0.3 at rest, 0.25 + 35 × 0.015 = 0.775 at 35, 0.15 + 60 × 0.011 = 0.81 at 60, and
        // a cap of 2 at 200.
        car.maxSpeed = 0;
        SceneRunner.Frame();
        Assert.Equal(0.3f, car.audio.pitch, 3);
        car.rigidbody.velocity = new Vector3(0, 0, 35);
        SceneRunner.Frame();
        Assert.Equal(0.25f + 35 * 0.015f, car.audio.pitch, 3);
        car.rigidbody.velocity = new Vector3(0, 0, 60);
        SceneRunner.Frame();
        Assert.Equal(0.15f + 60 * 0.011f, car.audio.pitch, 3);
        car.rigidbody.velocity = new Vector3(0, 0, 200);
        SceneRunner.Frame();
        Assert.Equal(2, car.audio.pitch);
    }

    [Fact]
    public void BangerLapNeedsCheckpointSevenAfterThreeAndItCheersAtTheFinish()
    {
        var car = Car<AIcarBanger>();
        // The cheer starts hidden so that its activation at the finish can be seen.
        car.cheer.SetActive(false);
        SceneRunner.Frame();
        // The first lapadd counts lap 1. Later crossings count only after checkpoint 7, and
        // checkpoint 3 is not enough.
        Pass(car, "lapadd");
        Assert.Equal(1, car.lap);
        Pass(car, "3", "lapadd");
        Assert.Equal(1, car.lap);
        Pass(car, "7", "lapadd");
        Assert.Equal(2, car.lap);
        // Backing over the lap line and crossing it again adds no lap.
        Pass(car, "lapadd", "lapadd");
        Assert.Equal(2, car.lap);

        // Eight more rounds of 7 and lapadd bring the car to lap 10, where the cap is still 50 and
        // there is no cheer yet.
        Pass(car, Enumerable.Repeat(new[] { "7", "lapadd" }, 8).SelectMany(pass => pass).ToArray());
        Assert.Equal(50, car.maxSpeed);
        Assert.False(car.cheer.activeSelf);
        // Lap 11 and then checkpoint 1 give 11 × 9 + 1 = 100, which stops the car and shows the
        // cheer.
        Pass(car, "7", "lapadd", "1");
        Assert.Equal(100, car.distance);
        Assert.Equal(0, car.maxSpeed);
        Assert.True(car.cheer.activeSelf);
    }

    [Fact]
    public void CarWithJumpsNeitherTurnsNorDrivesAtFullPowerInTheAir()
    {
        var car = Car<AIcarWithJumps>();
        car.target.position = new Vector3(50, 0, 50);
        // With the collider's height set to 2 the car counts as airborne. Setting the height back
        // to 1 lets it count as grounded and turn again.
        car.collider.size = new Vector3(1, 2, 1);
        SceneRunner.Run(1);
        Assert.False(car.IsGrounded);
        Assert.Equal(0, car.rigidbody.angularVelocity.y);
        // Half power: about half the 6 that a second at full power gives.
        Assert.InRange(car.rigidbody.velocity.z, 2.5f, 3.1f);

        car.collider.size = new Vector3(1, 1, 1);
        SceneRunner.Run(1);
        Assert.True(car.IsGrounded);
        Assert.True(car.rigidbody.angularVelocity.y > 0);
    }
}
