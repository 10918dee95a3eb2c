using UnityEngine;

/// <summary>
/// The UI root and its base panel, under which every window is shown, and the waiting sign.
/// </summary>
public class UIManager : Singleton<UIManager>
{
    public GameObject m_uiRoot;
    public GameObject m_uiRootBasePanel;
    public UIWait m_uiWait;
    public GameObject m_uiCamera;
    private GameObject m_uiMask;

    public UIManager()
    {
        m_uiRoot = new GameObject("UIRoot");
        Object.DontDestroyOnLoad(m_uiRoot);
        m_uiRootBasePanel = new GameObject("BasePanel");
        m_uiRootBasePanel.transform.SetParent(m_uiRoot.transform, false);
        m_uiRootBasePanel.AddComponent<UIPanel>();
        m_uiCamera = new GameObject("Camera");
        m_uiCamera.transform.SetParent(m_uiRoot.transform, false);
        m_uiCamera.AddComponent<Camera>().orthographic = true;
        m_uiCamera.AddComponent<UICamera>();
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

    /// <summary>
    /// The waiting sign of the network, up while the client waits for a server.
    /// </summary>
    public UIWait m_uiNetLoading
    {
        get { return m_uiWait; }
    }

    /// <summary>
    /// A copy of the UI prefab (a name under Prefab/GUI/, or a path from Prefab/) under parent or
    /// the base panel, named as Unity names copies ("&lt;name&gt;(Clone)").
    /// </summary>
    public GameObject CreateUI(string uiName, Transform parent = null, ResourceTag tag = ResourceTag.UI)
    {
        string path = uiName.StartsWith("Prefab/") ? uiName : "Prefab/GUI/" + uiName;
        GameObject prefab = ResourceLoadManager.Instance.LoadPrefab(path, true, tag);
        return (GameObject)Object.Instantiate(prefab, parent != null ? parent : m_uiRootBasePanel.transform);
    }

    /// <summary>
    /// Covers the screen so that it takes no touches, or takes the cover away.
    /// </summary>
    public void ShowMask(bool show)
    {
        if (m_uiMask == null)
        {
            if (!show)
            {
                return;
            }
            m_uiMask = NGUITools.AddChild(m_uiRootBasePanel);
            m_uiMask.name = "Mask";
            m_uiMask.AddComponent<BoxCollider>();
        }
        m_uiMask.SetActive(show);
    }
}
