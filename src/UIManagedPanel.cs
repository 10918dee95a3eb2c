using UnityEngine;

/// <summary>
/// Marks a panel the game made outside a window (HUD, tips, masks); it goes with the UI root.
/// </summary>
public class UIManagedPanel : MonoBehaviour
{
}
