using UnityEngine;

/// <summary>
/// Puts back the static state that outlives a stage, so the next stage starts clean.
/// </summary>
public class OnEnableMan : MonoBehaviour
{
    public static OnEnableMan instance;

    void Awake()
    {
        instance = this;
    }

    public void reset()
    {
        Level_Timer.TempTimer = 0;
        Attack.value = null;
        AnimState.canPlay = true;
    }
}
