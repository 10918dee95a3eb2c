using UnityEngine;

/// <summary>
/// The on-screen controls of a match (Prefab/GUI/UIController): joystick and action buttons,
/// shown or hidden as a whole.
/// </summary>
public class UController : MonoBehaviour
{
    public bool visible
    {
        get { return gameObject.activeSelf; }
        set { gameObject.SetActive(value); }
    }
}
