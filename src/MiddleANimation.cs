/*
 * Two flags record whether the movement action is playing or has stopped, set as a pair by
 * StartPlay and StopPlay.
 */
using UnityEngine;


// 移动动作
public class MiddleAnimation
{
    public bool onPlaying;                          // 是否在表演
    public bool onStop;                             // 是否停止表演
    public IM.Number diffTime;
    public MiddleAnimation()
    {
        onPlaying = false;
        onStop = false;
        // Starts with both flags false, a state that neither method returns to.
        diffTime = new IM.Number(0, 800);       
    }

    public void StartPlay()
    {
        onPlaying = true;
        onStop = false;
    }

    public void StopPlay()
    {
        onPlaying = false;
        onStop = true;
    }

    
}
