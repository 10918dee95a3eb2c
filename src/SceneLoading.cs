/*
 * A loading screen that keeps itself alive across a scene switch. Awake fills in the progress
 * widgets, a random tip and a weighted random background, then marks the object to survive
 * loading. Start unloads unused assets, begins the scene change and maps its progress into the
 * 30–100% range each frame. At the end it restores the scene state, plays the scene's music and
 * destroys itself, and OnDestroy then sets the network state to InGame.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// 跳转场景中去加载新场景
/// </summary>
public class SceneLoading:MonoBehaviour  {

    /// <summary>
    ///  加载窗口名称
    /// </summary>
    [NoToLua]
    public const string UI_NAME = "Prefab/GUI/UISwitchLoading";

    /// <summary>
    /// 需要加载的新场景
    /// </summary>
    [HideInInspector]
    public string nextScene;

    private UIProgressBar progress;

    private UILabel lbprogress;

    private UILabel tip;

    private UISprite uiBg;

    /// <summary>
    /// Load进度
    /// </summary>
    private float proc;

    void Awake()
    {
        //加载界面初始化
        progress = transform.FindChild("Point/Process").GetComponent<UIProgressBar>();
        lbprogress = transform.FindChild("Point/Num").GetComponent<UILabel>();
        uiBg = transform.FindChild("Bg").GetComponent<UISprite>();
        tip = transform.FindChild("Point/Tip1").GetComponent<UILabel>();
        if (progress == null || lbprogress == null || tip == null || uiBg == null)
        {
            // Returning here also skips DontDestroyOnLoad, so the object does not survive the
            // scene change.
            return;
        }
        progress.value = 0f;
        lbprogress.text = "0%";
        ProcessBackground();

        // tip录入
        int tipIndex = UnityEngine.Random.Range(1, 27);
        string tipKey = "STR_LOADING_TIPS_" + tipIndex;
        tip.text =  CommonFunction.GetConstString(tipKey);

        // Must run before Start triggers the scene change, or the change would destroy this screen
        // with the old scene.
        DontDestroyOnLoad(gameObject);
        tag = "CrossScene";
    }

    void ProcessBackground()
    {
        // The config lists entries as "atlas/sprite:weight" joined by '&'.
        string[] data = GameSystem.Instance.CommonConfig.GetString("sceneLoadingBg").Split('&');
        int totalValue = 0;
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> list = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>();
        foreach (var each in data)
        {
            var nameAndValue = each.Split(':');
            var name = nameAndValue[0];
            var value = int.Parse(nameAndValue[1]);
            // Entries with zero weight are skipped, so they can never be picked. If all are zero,
            // the list is empty and the background is left unchanged.
            if (value == 0) continue;
            totalValue += value;
            // Each key is a running total: for "a/x:2&b/y:3" the list is (2, a/x), (5, b/y).
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(totalValue, name));
        }
        // Picks from 1 to totalValue. With the example, 1–2 selects a/x and 3–5 selects b/y,
        // giving the chance of each entry in proportion to its weight.
        var guess = UnityEngine.Random.Range(1, totalValue + 1);
        for (int i = 0; i < list.Count; ++i)
        {
            if (guess <= list[i].Key)
            {
                var atlasSprite = list[i].Value.Split('/');
                var atlas = Singleton<ResourceLoadManager>.Instance.GetAtlas("Atlas/bg/"
                    + atlasSprite[0]);
                if (atlas != null)
                {
                    uiBg.atlas = atlas;
                    uiBg.spriteName = atlasSprite[1];
                }
                break;
            }
        }
    }

    IEnumerator Start()
    {
        GameMatch curMatch = GameSystem.Instance.mClient.mCurMatch;
        // Waits for the unused assets to unload before starting the scene change.
        yield return Resources.UnloadUnusedAssets();
        MonoSingleton<SceneManager>.Instance.CurrentSceneState = global::LoadSceneState.Loading;
        var newOp = MonoSingleton<SceneManager>.Instance.ChangeSceneSimple(nextScene);

        while (!newOp.isDone)
        {
            // Scene progress fills the remaining 70% after the fixed 30%: a progress of 0.5 shows
            // 0.5 × 0.7 + 0.3 = 0.65, or 65%.
            proc = newOp.progress * 0.7f + 0.3f;
            progress.value = proc;
            lbprogress.text = string.Format("{0}%", proc * 100);
            yield return null;
        }
        MonoSingleton<SceneManager>.Instance.CurrentSceneState = global::LoadSceneState.NotLoading;
        MonoSingleton<SceneManager>.Instance.PlayerSceneMusic(nextScene);
        Application.targetFrameRate = 30;
        // Destroying the object runs OnDestroy, which sets the game state to InGame.
        Destroy(this.gameObject);
    }

    void OnDestroy()
    {
        if (GameSystem.Instance.mNetworkManager != null)
            GameSystem.Instance.mNetworkManager.CurrentGameState = GameState.InGame;
    }
}
