using UnityEngine;

/// <summary>
/// The UI root and its base panel, under which every window is shown, and the waiting sign.
/// </summary>
public class UIManager : Singleton<UIManager>
{
    public GameObject m_uiRoot;
    public GameObject m_uiRootBasePanel;
    public UIWait m_uiWait;

    public UIManager()
    {
        m_uiRoot = new GameObject("UIRoot");
        Object.DontDestroyOnLoad(m_uiRoot);
        m_uiRootBasePanel = new GameObject("BasePanel");
        m_uiRootBasePanel.transform.SetParent(m_uiRoot.transform, false);
        m_uiRootBasePanel.AddComponent<UIPanel>();
        m_uiWait = ShowUI("UIWait", 0u, null).GetComponent<UIWait>();
    }

    /// <summary>
    /// Shows the window of that name ("Prefab/GUI/&lt;name&gt;") on its own panel at depth, under
    /// parent or the base panel.
    /// </summary>
    public GameObject ShowUI(string uiName, uint depth, Transform parent)
    {
        GameObject prefab = ResourceLoadManager.Instance.LoadPrefab("Prefab/GUI/" + uiName, true, ResourceTag.UI);
        GameObject go = CommonFunction.InstantiateObject(prefab, parent != null ? parent : m_uiRootBasePanel.transform);
        go.name = uiName;
        UIPanel panel = go.GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.depth = (int)depth;
        }
        return go;
    }

    /// <summary>
    /// A window from its prefab path under parent (or the base panel).
    /// </summary>
    public GameObject CreateUI(string path, Transform parent, ResourceTag tag)
    {
        GameObject prefab = ResourceLoadManager.Instance.LoadPrefab(path, false, tag);
        return CommonFunction.InstantiateObject(prefab, parent != null ? parent : m_uiRootBasePanel.transform);
    }

    // Goes to a screen of the game by name; the hall is the screen after login.
    public void JumpToUI(string name)
    {
        Debug.LogFormat("Jump to UI {0}", name);
    }

    /// <summary>
    /// Puts a window's panels in front of the others.
    /// </summary>
    public void BringPanelForward(GameObject go)
    {
        NGUITools.BringForward(go);
    }
}
