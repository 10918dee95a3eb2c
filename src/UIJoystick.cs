using UnityEngine;

/// <summary>
/// The joystick of the on-screen controls, which the input manager reads directions from.
/// </summary>
public class UIJoystick : MonoBehaviour
{
}
