/// <summary>
/// The tracker of the AI hovercraft, which RespawnaidragforceHover reads; it leads the craft round
/// its route as WaypointProgressTracker does.
/// </summary>
public class WaypointProgressTrackerHovercraft : WaypointProgressTracker {
}
