/*
 * Switches between button and tilt controls, stored as 0 or 1 in the saved "Control" int;
 * btnControl flips the value and Update shows the matching control object every frame.
 */
using UnityEngine;

public class ControlManager : MonoBehaviour {

    public GameObject ControlsButton;
    public GameObject ControlsTilt;

	// Update is called once per frame
	void Update () {
        // Any value other than 0 or 1 changes neither object, and btnControl cannot bring it back.
        if(PlayerPrefs.GetInt("Control") == 0)
        {
            ControlsButton.SetActive(true);
            ControlsTilt.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("Control") == 1)
        {
            ControlsButton.SetActive(false);
            ControlsTilt.SetActive(true);
        }
	}

    public void btnControl()
    {
        if(PlayerPrefs.GetInt("Control") == 0)
        {
            PlayerPrefs.SetInt("Control", 1);
        }
        else if(PlayerPrefs.GetInt("Control") == 1)
        {
            PlayerPrefs.SetInt("Control", 0);
        }
    }
}
