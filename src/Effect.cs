using UnityEngine.UI;

/// <summary>
/// The special-attack images of the current stage, handed over when a stage is enabled.
/// </summary>
public static class Effect
{
    public static Image pantherImg;
    public static Image BigImg;
}
