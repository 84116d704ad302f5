using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The stage timer. While its GameObject is active it takes one off TempTimer each second of game
/// time, not below 0, and shows the value in its Text.
/// </summary>
public class Level_Timer : MonoBehaviour
{
    public static int TempTimer;
    float second;

    void OnEnable()
    {
        second = 0;
    }

    void Update()
    {
        second += Time.deltaTime;
        if (second >= 1f)
        {
            second -= 1f;
            if (TempTimer > 0)
            {
                TempTimer--;
            }
        }
        GetComponent<Text>().text = TempTimer.ToString();
    }
}
