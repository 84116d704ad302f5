using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Abstract, so Unity never attaches it; Start runs only through a concrete subclass.
/// </summary>
public abstract class ControlsEnable : VirtualInput
{
    protected ControlsEnable()
    {
    }

    // Use this for initialization
    void Start()
    {
        Debug.Log("fff");
        // Removes the virtual movement axes so touch input stops driving movement.
        UnRegisterVirtualAxis("Horizontal");
        UnRegisterVirtualAxis("Vertical");
    }

    // Update is called once per frame
    void Update()
    {
    }
}
