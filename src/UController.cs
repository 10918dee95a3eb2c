using UnityEngine;

/// <summary>
/// The on-screen controls of a match (Prefab/GUI/UIController): joystick and action buttons,
/// shown or hidden as a whole.
/// </summary>
public class UController : MonoBehaviour
{
    // An action button of the controls.
    public class Button
    {
        public UIButton btn;
    }

    // The button of the command (Buttons/<command>).
    public Button GetButton(Command cmd)
    {
        Transform t = transform.FindChild("Buttons/" + cmd);
        return new Button() { btn = t != null ? t.gameObject.AddMissingComponent<UIButton>() : null };
    }

    public bool visible
    {
        get { return gameObject.activeSelf; }
        set { gameObject.SetActive(value); }
    }
}
