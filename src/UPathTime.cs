/*
 * Plain data component that holds a single public float named time.
 */
using UnityEngine;

public class UPathTime : MonoBehaviour
{
    public float time;


}
