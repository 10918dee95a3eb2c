using UnityEngine;

/// <summary>
/// One camera track of a camera show prefab: its animation moves the show's camera, which is also
/// the camera the screenshot transition reads.
/// </summary>
public class UTrack : MonoBehaviour
{
    public Camera ScreenShotCam
    {
        get { return GetComponentInChildren<Camera>(); }
    }

    public bool playing
    {
        get { return GetComponent<Animation>().isPlaying; }
    }

    public void Play()
    {
        gameObject.SetActive(true);
        Animation animation = GetComponent<Animation>();
        animation.Stop();
        animation.Play();
    }
}
