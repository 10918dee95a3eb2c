using UnityEngine;

/// <summary>
/// Puts the scene's advertisements of the SceneDynamicAD table on its boards: each switched-on ad's
/// texture on the renderer of its node.
/// </summary>
public class SceneDynamicADLoadManager : Singleton<SceneDynamicADLoadManager>
{
    public void LoadAD(string sceneName)
    {
        SceneDynamicADData data = MonoSingleton<ConfigManager>.Instance.GetConfig<SceneDynamicADConfig>().GetSceneDynamicADDataByScene(sceneName);
        if (data == null)
        {
            return;
        }
        foreach (SingleAD ad in data.ADs)
        {
            GameObject board = GameObject.Find(ad.node);
            if (!ad.flag || board == null)
            {
                continue;
            }
            Texture texture = Loader.CLoaderHelper.Instance.LoadAsset<Texture>(ad.texture, ResourceTag.ScenePrefab);
            board.GetComponent<Renderer>().material.mainTexture = texture;
        }
    }
}
