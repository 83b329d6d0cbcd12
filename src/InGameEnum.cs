/// <summary>
/// Goal callback signature, with enums for goal zones and directions.
/// </summary>
public delegate void GoalEvent(bool isGoal, Area area);

public enum Area
{
	Top,
	Left,
	Right,
	Normal,
	CornerLeft,
	CornerRight,
	None
}

public enum Direction
{
	Left,
	Right,
	Both
}
