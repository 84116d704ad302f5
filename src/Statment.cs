using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Text box that types its text one letter every 0.05 s. Each fillText starts afresh, so filling
/// an empty string clears it.
/// </summary>
public class Statment : MonoBehaviour
{
    public static Statment instance;
    string full = string.Empty;
    int shown;
    float wait;

    void Awake()
    {
        instance = this;
    }

    public void fillText(string text)
    {
        full = text;
        shown = 0;
        wait = 0;
        GetComponent<Text>().text = string.Empty;
    }

    void Update()
    {
        wait += Time.deltaTime;
        for (; wait >= 0.05f && shown < full.Length; wait -= 0.05f)
        {
            GetComponent<Text>().text = full.Substring(0, ++shown);
        }
    }
}
