/// <summary>
/// The car a person drives on the six-lap circuits that PositionOrderC ranks. It is driven, counts
/// its distance and laps, and stops after lap 6 as the Hovercraft does.
/// </summary>
[System.Serializable]
public class PlayerCar : Hovercraft {
}
