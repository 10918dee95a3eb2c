/*
 * On Awake, sets this object's UIWidget width to screen width times 1.33, scaled by 554/height
 * when the screen is taller than 554 pixels.
 */
using UnityEngine;

public class LoadBarAdaptive : MonoBehaviour
{
    void Awake()
    {
        UIWidget transBg = base.GetComponent<UIWidget>();
        int width = Screen.width;
        int height = Screen.height;
        float scalY = 1.0f;
        if (height > 554)
        {
            scalY = 554f / height;
        }

        // For example, at 1920x1080: 1920*1.33*(554/1080) is about 1309.9, and the int cast
        // truncates it to 1309.
        transBg.width = (int)(width * 1.33f * scalY);
    }
}
