/*
 * Checks the lap counters of Laps and LapsBanger. A lap counts only when the car has been through
 * both sectors since its last lap, and staying in the finish-line trigger for several frames adds
 * it only once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LapsTests : SceneTest
{
    [Fact]
    public void LapCountsOnlyAfterBothSectorsAndOncePerPass()
    {
        var laps = Part<Laps>("finish line");
        laps.gameObject.AddComponent<Collider>();
        var sector1 = Part<Sector1>();
        sector1.Finishline = laps.gameObject;
        var sector2 = Part<Sector2>();
        sector2.Finishline = laps.gameObject;
        GameObject car = Zone("player1");
        SceneRunner.Frame();

        // Sector 1 on its own adds no lap. After sector 2 as well, two frames in the trigger count
        // exactly one lap.
        Enter(car, sector1.gameObject);
        Stay(car, laps.gameObject);
        Assert.Equal(0, laps.car5lap);

        Enter(car, sector2.gameObject);
        Stay(car, laps.gameObject);
        Stay(car, laps.gameObject);
        Assert.Equal(1, laps.car5lap);

        // Sector 2 again, without sector 1, adds nothing. The counter for the other car stays at 0
        // throughout.
        Enter(car, sector2.gameObject);
        Stay(car, laps.gameObject);
        Assert.Equal(1, laps.car5lap);

        Enter(car, sector1.gameObject);
        Enter(car, sector2.gameObject);
        Stay(car, laps.gameObject);
        Assert.Equal(2, laps.car5lap);
        Assert.Equal(0, laps.car6lap);
    }

    [Fact]
    public void BangerLapCountsOnceWhileTheCarStaysInTheTrigger()
    {
        var laps = Part<LapsBanger>("finish line");
        GameObject car = Zone("car7");
        SceneRunner.Frame();
        Stay(car, laps.gameObject);
        Assert.Equal(0, laps.car7lap);

        // The banger counter's sector flags are set directly here, not through sector triggers.
        laps.car7sector1 = true;
        laps.car7sector2 = true;
        Stay(car, laps.gameObject);
        Stay(car, laps.gameObject);
        Assert.Equal(1, laps.car7lap);
    }
}
