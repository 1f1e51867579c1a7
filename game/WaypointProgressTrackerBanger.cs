/// <summary>
/// The tracker of the banger AI cars, which RespawnaidragforceBanger reads; it leads the car round
/// its route as WaypointProgressTracker does.
/// </summary>
public class WaypointProgressTrackerBanger : WaypointProgressTracker {
}
