// Stand-in for the video player plugin's MediaPlayerCtrl: there is no decoder, so a video is a file that is found
// or not. Load finds it ("file://" paths on disk, other names under StreamingAssets) and reports ready on the next
// frame, or reports an error; Play runs it for `length` seconds, then reports the end and starts again if looping.
using System.IO;
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
    public enum MEDIAPLAYER_ERROR
    {
        MEDIA_ERROR_NOT_VALID_FOR_PROGRESSIVE_PLAYBACK = 200,
        MEDIA_ERROR_IO = -1004,
        MEDIA_ERROR_MALFORMED = -1007,
        MEDIA_ERROR_TIMED_OUT = -110,
        MEDIA_ERROR_UNSUPPORTED = -1010,
        MEDIA_ERROR_SERVER_DIED = 100,
        MEDIA_ERROR_UNKNOWN = 1
    }

    public enum MEDIAPLAYER_STATE { NOT_READY, READY, END, PLAYING, PAUSED, STOPPED, ERROR }

    public delegate void VideoReady();
    public delegate void VideoEnd();
    public delegate void VideoError(MEDIAPLAYER_ERROR errorCode, MEDIAPLAYER_ERROR errorCodeExtra);

    public string m_strFileName;
    public bool m_bLoop;
    public bool m_bAutoPlay = true;
    public VideoReady OnReady;
    public VideoEnd OnEnd;
    public VideoError OnVideoError;
    // How long a video plays, in seconds.
    public float length = 1f;

    MEDIAPLAYER_STATE state = MEDIAPLAYER_STATE.NOT_READY;
    bool loading;
    float playedTime;

    public MEDIAPLAYER_STATE GetCurrentState() { return state; }

    public void Load(string path)
    {
        m_strFileName = path;
        state = MEDIAPLAYER_STATE.NOT_READY;
        loading = true;
    }

    public void Play()
    {
        if (state == MEDIAPLAYER_STATE.NOT_READY || state == MEDIAPLAYER_STATE.ERROR) return;
        if (state != MEDIAPLAYER_STATE.PAUSED) playedTime = 0f;
        state = MEDIAPLAYER_STATE.PLAYING;
    }

    public void Pause()
    {
        if (state == MEDIAPLAYER_STATE.PLAYING) state = MEDIAPLAYER_STATE.PAUSED;
    }

    public void ShowFirstFrame() { }

    void Update()
    {
        if (loading)
        {
            loading = false;
            string file = m_strFileName.StartsWith("file://") ? m_strFileName.Substring(7) : Path.Combine(Application.streamingAssetsPath, m_strFileName);
            if (File.Exists(file))
            {
                state = MEDIAPLAYER_STATE.READY;
                if (OnReady != null) OnReady();
                if (m_bAutoPlay) Play();
            }
            else
            {
                state = MEDIAPLAYER_STATE.ERROR;
                if (OnVideoError != null) OnVideoError(MEDIAPLAYER_ERROR.MEDIA_ERROR_IO, MEDIAPLAYER_ERROR.MEDIA_ERROR_UNKNOWN);
            }
        }
        else if (state == MEDIAPLAYER_STATE.PLAYING)
        {
            playedTime += Time.deltaTime;
            if (playedTime < length) return;
            state = MEDIAPLAYER_STATE.END;
            if (OnEnd != null) OnEnd();
            if (m_bLoop) Play();
        }
    }
}
