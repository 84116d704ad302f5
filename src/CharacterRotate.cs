using UnityEngine;

public class CharacterRotate : MonoBehaviour {

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Matches the character yaw to the camera only while the touch pad is held.
        if(UnityStandardAssets.CrossPlatformInput.TouchPad.istouched)
        transform.eulerAngles = new Vector3(0, Camera.main.transform.eulerAngles.y, 0);
	}

}
