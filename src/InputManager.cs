using UnityEngine;

/// <summary>
/// Raises MouseMoved on each frame that the mouse moves, with the "Mouse X" and "Mouse Y" axes.
/// </summary>
public class InputManager : MonoBehaviour
{
    public static event MouseMoved MouseMoved;

    void Update()
    {
        float x = Input.GetAxis("Mouse X");
        float y = Input.GetAxis("Mouse Y");
        if ((x != 0 || y != 0) && MouseMoved != null)
        {
            MouseMoved(x, y);
        }
    }
}
