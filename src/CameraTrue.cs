using UnityEngine;

public class CameraTrue : MonoBehaviour
{
    public GameObject cam;
    public Level2 level;
	// Use this for initialization
	void Start ()
    { 
	}
	
	// Update is called once per frame
	void Update () 
    {		
	}

    /// <summary>
    /// Hides this object, which is usually the UI that triggered the call, before switching
    /// cameras.
    /// </summary>
    public void CamTrue()
    {
        gameObject.SetActive(false);
        cam.SetActive(true);
    }

    /// <summary>
    /// Hides itself, then hands control to the level.
    /// </summary>
    public void start()
    {
        gameObject.SetActive(false);
        level.start();
    }
}
