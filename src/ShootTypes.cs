/// <summary>
/// Shot areas, flick directions, and the GoalEvent callback that reports whether a shot scored and
/// in which area.
/// </summary>
public enum Area
{
    Top,
    Bottom,
    Left,
    Right,
    Normal,
    CornerLeft,
    CornerRight,
    None
}

public enum DirectionFlick
{
    Left,
    Right,
    Both
}

public delegate void GoalEvent(bool isGoal, Area area);
