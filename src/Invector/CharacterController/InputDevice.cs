/*
 * Kinds of input device: mouse with keyboard, joystick, or mobile.
 */
using UnityEngine;

namespace Invector.CharacterController
{
    [HideInInspector]
    public enum InputDevice
    {
        MouseKeyboard,
        Joystick,
        Mobile
    }
}
