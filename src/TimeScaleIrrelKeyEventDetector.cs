/*
 * Each frame, it passes every key pressed that frame to the keyDown delegate, whatever the time
 * scale.
 */
using UnityEngine;

public class TimeScaleIrrelKeyEventDetector : MonoBehaviour
{
    public delegate void OnKeyDown(KeyCode keyDown);
    
    public OnKeyDown keyDown;
    
    void Update ()
    {
        foreach (KeyCode key in System.Enum.GetValues(typeof(KeyCode)))
        {
            if (keyDown != null && Input.GetKeyDown(key))
                keyDown(key);
        }
    }
}
