/*
 * Checks the player vehicles: the keyboard keys and on-screen button messages of the hovercraft,
 * and the lap, distance and speed-cap rules of the player car and the player banger.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerVehicleTests : SceneTest
{
    [Fact]
    public void KeysAndButtonsSteerAndBrake()
    {
        var craft = Car<Hovercraft>("player1");
        SceneRunner.Frame();
        Assert.Equal("Lap : 0", craft.p1lap.text);
        Assert.Equal(1, craft.throttle);

        // The right and left keys give full steering. Space brakes at -0.5 and sets steering to 0,
        // and releasing it brings back full throttle.
        SceneRunner.PressKey("right");
        SceneRunner.Frame();
        Assert.Equal(1, craft.horizontal);
        SceneRunner.ReleaseKey("right");
        SceneRunner.PressKey("left");
        SceneRunner.Frame();
        Assert.Equal(-1, craft.horizontal);
        SceneRunner.ReleaseKey("left");
        SceneRunner.PressKey("space");
        SceneRunner.Frame();
        Assert.Equal(0, craft.horizontal);
        Assert.Equal(-0.5f, craft.throttle);
        SceneRunner.ReleaseKey("space");
        SceneRunner.Frame();
        Assert.Equal(1, craft.throttle);

        // The on-screen buttons send paired messages that set and clear the same steering and
        // brake as the keys. A second at full throttle then takes the craft past 5.
        craft.gameObject.SendMessage("steerleft");
        craft.gameObject.SendMessage("brake");
        SceneRunner.Frame();
        Assert.Equal(-1, craft.horizontal);
        Assert.Equal(-0.5f, craft.throttle);
        craft.gameObject.SendMessage("nosteerleft");
        craft.gameObject.SendMessage("nobrake");
        SceneRunner.Frame();
        Assert.Equal(0, craft.horizontal);
        Assert.Equal(1, craft.throttle);
        SceneRunner.Run(1);
        Assert.True(craft.rigidbody.velocity.z > 5);
    }

    [Fact]
    public void PlayerCarCountsSixLapsThenStops()
    {
        var car = Car<PlayerCar>("player1");
        // 13 is nine for lap 1 plus checkpoint 4. Five more laps make six, which stops the car,
        // yet checkpoint 9 after that still counts: 6 × 9 + 9 = 63.
        Pass(car, "2", "lapadd", "4");
        Assert.Equal(13, car.distance);
        Assert.Equal("Lap : 1", car.p1lap.text);
        Pass(car, Enumerable.Repeat("lapadd", 5).ToArray());
        Assert.Equal(0, car.maxSpeed);
        Pass(car, "9");
        Assert.Equal(63, car.distance);
    }

    [Fact]
    public void BangerCountsElevenLapsToDistance102ThenStops()
    {
        var car = Car<PlayerCarBanger>("player1");
        // After ten laps the cap is 50, the grip is 70 and the car is still speeding up. The
        // eleventh lap and checkpoints 1 to 3 then reach 11 × 9 + 3 = 102 and stop the car.
        for (int lap = 0; lap < 10; lap++)
        {
            Pass(car, Lap);
        }
        Assert.Equal(50, car.maxSpeed);
        Assert.Equal(70, car.carGrip);
        float speed = car.rigidbody.velocity.z;
        SceneRunner.Run(0.5f);
        Assert.True(car.rigidbody.velocity.z > speed);

        Pass(car, "lapadd", "1", "2", "3");
        Assert.Equal(102, car.distance);
        Assert.Equal("Lap : 11", car.p1lap.text);
        Assert.Equal(0, car.maxSpeed);
    }
}
