/*
 * camera() flips cam.lockCamera on each call, and the first call sets it to false. The static
 * isLocked is true exactly while lockCamera was last set to false.
 */
using Invector.CharacterController;
using UnityEngine;

public class CameraSwwitch : MonoBehaviour
{
    public v3rdPersonCamera cam;
    bool state;
    public static bool isLocked=true;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void camera()
    {
        if (state)
        {
            cam.lockCamera = true;
            state = false;
            isLocked = false;
            return;
        }
        cam.lockCamera = false;
        state = true;
        isLocked = true;
    }
}
