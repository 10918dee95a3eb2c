/*
 * Holds one voice member's joined, microphone and speaker flags.
 */
using UnityEngine;
using Facebook.Unity;
/// <summary>
/// youme状态持有类
/// </summary>
public class YouMeStates
{
    public bool isJoin;
    public bool openMic;
    public bool openSpeak;
}
