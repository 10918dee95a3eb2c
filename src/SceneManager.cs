using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Where the game is in a scene change. Sounds do not play while Loading.
/// </summary>
public enum LoadSceneState
{
    NotLoading,
    Loading,
    LoadingFinish,
}

/// <summary>
/// The game's scene changes: through the SceneLoading screen or straight, with the state the rest
/// of the game waits on, and the music of the scene reached.
/// </summary>
public class SceneManager : MonoSingleton<SceneManager>
{
    /// <summary>
    /// A scene load under way, as the loading screens read it.
    /// </summary>
    public class AsyncOp
    {
        private readonly AsyncOperation m_op;

        public AsyncOp(AsyncOperation op)
        {
            m_op = op;
        }

        public bool isDone { get { return m_op.isDone; } }
        public float progress { get { return m_op.progress; } }
    }

    public LoadSceneState CurrentSceneState = LoadSceneState.NotLoading;
    public string _NowSceneName = string.Empty;

    /// <summary>
    /// Changes to the scene behind the SceneLoading screen.
    /// </summary>
    public void ChangeScene(string sceneName)
    {
        ChangeScene(sceneName, true, false, null);
    }

    /// <summary>
    /// Changes to the scene and calls onChanged once it is up. showLoading shows the SceneLoading
    /// screen over the change; without force the scene already active is kept.
    /// </summary>
    public void ChangeScene(string sceneName, bool showLoading, bool force, Action onChanged)
    {
        if (!force && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == sceneName)
        {
            if (onChanged != null)
            {
                onChanged();
            }
            return;
        }

        if (showLoading)
        {
            GameObject prefab = Singleton<ResourceLoadManager>.Instance.LoadPrefab(SceneLoading.UI_NAME);
            GameObject go = CommonFunction.InstantiateObject(prefab, UIManager.Instance.m_uiRootBasePanel.transform);
            go.GetComponent<SceneLoading>().nextScene = sceneName;
        }
        else
        {
            ChangeSceneSimple(sceneName);
        }
        StartCoroutine(WaitForScene(sceneName, onChanged));
    }

    /// <summary>
    /// Loads the scene in place of the current one.
    /// </summary>
    public AsyncOperation ChangeSceneSimple(string sceneName)
    {
        _NowSceneName = sceneName;
        return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName);
    }

    /// <summary>
    /// Loads the scene, Loading until it is up.
    /// </summary>
    public AsyncOp LoadSceneAsync(string sceneName)
    {
        CurrentSceneState = LoadSceneState.Loading;
        AsyncOp op = new AsyncOp(ChangeSceneSimple(sceneName));
        StartCoroutine(WaitForLoad(op));
        return op;
    }

    /// <summary>
    /// Plays the background music named after the scene in the UIBgm table; a scene with none keeps
    /// the music playing.
    /// </summary>
    public void PlayerSceneMusic(string sceneName)
    {
        BGMData bgm = MonoSingleton<ConfigManager>.Instance.GetConfig<BGMConfig>().GetBGM(sceneName);
        if (bgm == null)
        {
            return;
        }
        AudioManager audio = Singleton<AudioManager>.Instance;
        if (audio.m_bgmPlayer != null)
        {
            audio.m_bgmPlayer.Stop();
        }
        audio.m_bgmPlayer = new BGMPlayer(BGMPlayer.PlaySequence.eNormal);
        BGMPlayer.Track track = new BGMPlayer.Track();
        track.name = bgm.Path;
        audio.m_bgmPlayer.m_tracks.Add(track);
        audio.m_bgmPlayer.Play(BGMPlayer.PlaySequence.eNormal);
    }

    private IEnumerator WaitForScene(string sceneName, Action onChanged)
    {
        while (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != sceneName || CurrentSceneState == LoadSceneState.Loading)
        {
            yield return null;
        }
        if (onChanged != null)
        {
            onChanged();
        }
    }

    private IEnumerator WaitForLoad(AsyncOp op)
    {
        while (!op.isDone)
        {
            yield return null;
        }
        CurrentSceneState = LoadSceneState.NotLoading;
    }
}
