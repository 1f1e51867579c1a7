using UnityEngine;

/// <summary>
/// The car a person drives in the banger races. It is driven as the Hovercraft is, but its lap
/// table runs to lap 11 as AIcarBanger's does, so the distance reaches 102 (lap 11, checkpoint 3)
/// on which CircuitIdProgression ends the race.
/// </summary>
[System.Serializable]
public class PlayerCarBanger : Hovercraft {

    float raceGrip;
    float raceMaxSpeed;

    public override void  Initialize (){
        base.Initialize();
        raceGrip = carGrip;
        raceMaxSpeed = maxSpeed;
    }

    // Hovercraft.Update calls this after its six-lap table, which stops the car from lap 6 on.
    public override void  carPhysicsUpdate (){
        // The banger race goes on to lap 11 before the car stops.
        if (lap < 11) {
            carGrip = raceGrip;
            maxSpeed = raceMaxSpeed;
        }
        if (lap == 7)
            lapadd = 63;
        if (lap == 8)
            lapadd = 72;
        if (lap == 9)
            lapadd = 81;
        if (lap == 10)
            lapadd = 90;
        if (lap == 11)
            lapadd = 99;
        base.carPhysicsUpdate();
    }
}
