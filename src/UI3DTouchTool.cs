using System;
using UnityEngine;

/// <summary>
/// A hard press (3D Touch) on the object: while the object is pressed, a touch pressed past half the screen's
/// greatest pressure calls On3DTouch, once a press. Screens that do not sense pressure never give one.
/// </summary>
public class UI3DTouchTool : MonoBehaviour
{
    const float HARD_PRESS = 0.5f;

    public Action On3DTouch;

    bool _pressed;
    bool _touched;

    void OnPress(bool pressed)
    {
        _pressed = pressed;
        _touched = false;
    }

    void Update()
    {
        if (!_pressed || _touched || Input.touchCount == 0)
        {
            return;
        }
        Touch touch = Input.GetTouch(0);
        if (touch.maximumPossiblePressure > 0f && touch.pressure >= touch.maximumPossiblePressure * HARD_PRESS)
        {
            _touched = true;
            if (On3DTouch != null)
            {
                On3DTouch();
            }
        }
    }
}
