/*
 * Wraps a MediaPlayerCtrl on the same object together with a play button. The video is loaded on
 * Start, the button appears once the first frame is ready, and pressing the button starts playback
 * and hides it. Errors are only logged.
 */
using UnityEngine;
using System.IO;

public class MediaPlayer : MonoBehaviour {

    private MediaPlayerCtrl _playerCtrl;
    private GameObject _btnPlay;

    void Awake()
    {
        _playerCtrl = GetComponent<MediaPlayerCtrl>();
        _btnPlay = this.transform.Find("PlayBtn").gameObject;
    }

    void Start()
    {
        //此处添加事件
        UIEventListener.Get(_btnPlay).onClick = (GameObject go) => {
            Play();
        };

        _playerCtrl.OnVideoError = (MediaPlayerCtrl.MEDIAPLAYER_ERROR code, MediaPlayerCtrl.MEDIAPLAYER_ERROR extra) =>
        {
            Debug.LogErrorFormat("播放视频失败，name:{0} code：{1}  extra:{2}", _playerCtrl.m_strFileName,code, extra);
        };

        _playerCtrl.OnEnd = () =>
        {
            if (_playerCtrl.m_bLoop && !_playerCtrl.m_bAutoPlay)
            {
                _btnPlay.SetActive(true);
            }
        };

        //加载视频
        if (!string.IsNullOrEmpty(_playerCtrl.m_strFileName))
        {
            Load(_playerCtrl.m_strFileName);
        }
    }

	public void Load(string name)
	{
		string dataPath = string.Format("{0}/{1}", Application.persistentDataPath, name);
        string resPath = name;
        string path = null;
        if (File.Exists(dataPath))
        {
            path = string.Format("file://{0}", dataPath);
        }
        else
        {
            path = resPath;
        }

        Debug.LogFormat("加载视频路径===>{0}", path);
        _playerCtrl.Load(path);
        // With loop on and autoplay off, OnEnd shows the play button again, until Play turns
        // autoplay on.
        _playerCtrl.m_bLoop = true;
        _playerCtrl.m_bAutoPlay = false;
        _playerCtrl.OnReady = () =>
        {
            _btnPlay.SetActive(true);
            _playerCtrl.ShowFirstFrame();
        };
	}
    void Play()
    {
       _playerCtrl.Play();
       _btnPlay.SetActive(false);
       // From here on, OnEnd no longer shows the button, because its condition requires autoplay
       // to be off.
       _playerCtrl.m_bAutoPlay = true;
    }

    void Pause()
    {
        _playerCtrl.Pause();
        _btnPlay.SetActive(true);
    }

    void OnDestroy()
    {
        // Frees assets that are no longer referenced once the player is gone.
        Resources.UnloadUnusedAssets();
    }
}
