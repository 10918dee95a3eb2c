using UnityEngine;

/// <summary>
/// The slot machine of the bull fight (Prefab/GUI/SlotMachine): how many items its reels show.
/// </summary>
public class SlotMachine : MonoBehaviour
{
    public int itemCount;
}
