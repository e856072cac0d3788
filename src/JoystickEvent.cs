using UnityEngine;

/// <summary>
/// The joystick's state, read by CameraDogIdle and TimerForJoystick.
/// </summary>
public class JoystickEvent : MonoBehaviour
{

    public static bool joyStickPressed;

    public void JoystickPressed()
    {
        joyStickPressed = true;
    }

    public void JoystickReleased()
    {
        joyStickPressed = false;
    }
}
