/// <summary>
/// Rescue state of stage 4, cleared when the stage is enabled.
/// </summary>
public static class RescueFire
{
    public static int var;
}
