using UnityEngine;

public enum LoadSceneState
{
    Loaded,
    Loading,
}

/// <summary>
/// The game's scene changes (hall, match courts); others wait while one is loading.
/// </summary>
public class SceneManager : Singleton<SceneManager>
{
    public LoadSceneState CurrentSceneState = LoadSceneState.Loaded;

    public void ChangeScene(string name)
    {
        CurrentSceneState = LoadSceneState.Loading;
        UnityEngine.SceneManagement.SceneManager.LoadScene(name);
        CurrentSceneState = LoadSceneState.Loaded;
        Debug.LogFormat("Scene: {0}", name);
    }
}
