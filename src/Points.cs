/// <summary>
/// Defeats in the current stage: each DeadCounter adds its value, and the stages read and clear it.
/// </summary>
public static class Points
{
    public static int counter;
}
