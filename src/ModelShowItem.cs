using UnityEngine;

/// <summary>
/// A player model shown in a UI window. Mute is the sound setting for the models' own sounds.
/// </summary>
public class ModelShowItem : MonoBehaviour
{
    public static bool Mute;

    public PlayerModel playerModel;
}
