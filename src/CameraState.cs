using UnityEngine;

public class CameraState : MonoBehaviour {
    /// <summary>
    /// Global flag set by UI callbacks; it is shared by every instance.
    /// </summary>
    public static bool sate;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void yes()
    {
        print("bbb");
        sate = true;
    }

    public void no()
    {
        sate = false;
    }
}
