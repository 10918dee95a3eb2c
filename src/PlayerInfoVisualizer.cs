/*
 * Takes a player's overhead widgets from the match view's pooled prefabs, parents them to the
 * player's view, and gives them back in Destroy. The info panel holds the name and a stamina bar,
 * which stays hidden until ShowStaminaBar turns it on. While the bar is shown, Update refills it
 * each frame. The strength bar hangs under the info panel, so it follows the panel that LateUpdate
 * keeps over the head. The countdown stays at a fixed height above the view.
 */
using UnityEngine;

/// <summary>
/// The info over a player's head: name and stamina bar (shown for the controlled player), the
/// shot strength bar, and the 3-second counter. infoNode is where other tips over the player go.
/// </summary>
public class PlayerInfoVisualizer
{
    private const string PATH_INFO = "prefab/indicator/playerInfo";
    private const string PATH_COUNTDOWN = "prefab/indicator/3SecCounter";
    private const string PATH_STRENGTH = "Prefab/GUI/StrengthBar";
    private const float HEIGHT = 2.2f;
    private const float HEAD_GAP = 0.4f;

    private Player m_player;
    private PlayerView m_view;
    private UIProgressBar m_stamina;
    private GameObject m_strengthBar;
    private bool m_showStamina;

    public GameObject goPlayerInfo { get; private set; }
    public GameObject goCountDown { get; private set; }
    public Transform infoNode { get; private set; }

    public PlayerInfoVisualizer(Player player, PlayerView view)
    {
        m_player = player;
        m_view = view;
        goPlayerInfo = view.matchView.TryGetObject(PATH_INFO);
        // The panel starts HEIGHT above the view's origin until LateUpdate first places it over
        // the head.
        ObjectPoolManager.ResetParent(goPlayerInfo.transform, view.transform, Vector3.up * HEIGHT, Vector3.one);
        infoNode = goPlayerInfo.transform;
        goPlayerInfo.transform.FindChild("Name").GetComponent<UILabel>().text = player.m_name;
        m_stamina = goPlayerInfo.transform.FindChild("Stamina").GetComponent<UIProgressBar>();
        m_stamina.gameObject.SetActive(false);

        m_strengthBar = view.matchView.TryGetObject(PATH_STRENGTH);
        // Zero offset under infoNode, so the strength bar moves with the info panel.
        ObjectPoolManager.ResetParent(m_strengthBar.transform, infoNode, Vector3.zero, Vector3.one);
        m_strengthBar.SetActive(false);

        goCountDown = view.matchView.TryGetObject(PATH_COUNTDOWN);
        ObjectPoolManager.ResetParent(goCountDown.transform, view.transform, Vector3.up * HEIGHT, Vector3.one);
        goCountDown.SetActive(false);
    }

    public void SetActive(bool active)
    {
        goPlayerInfo.SetActive(active);
    }

    public void ShowStaminaBar(bool show)
    {
        m_showStamina = show;
        m_stamina.gameObject.SetActive(show);
    }

    public void ShowStrengthBar(bool show)
    {
        m_strengthBar.SetActive(show);
    }

    public void Update()
    {
        if (m_showStamina && m_player.m_stamina != null)
        {
            // Fill is current over full stamina: 50 of 100 gives a half bar. It is skipped while
            // the bar is hidden or the player has no stamina.
            m_stamina.value = (float)(m_player.m_stamina.m_curStamina / m_player.m_stamina.m_maxStamina);
        }
    }

    /// <summary>
    /// Keeps the info just over the head as the model moves.
    /// </summary>
    public void LateUpdate()
    {
        goPlayerInfo.transform.position = m_view.model.head.position + Vector3.up * HEAD_GAP;
    }

    public void Destroy()
    {
        // Each object goes back to the pool under the same path it was taken with.
        m_view.matchView.ReleaseObject(m_strengthBar, PATH_STRENGTH);
        m_view.matchView.ReleaseObject(goCountDown, PATH_COUNTDOWN);
        m_view.matchView.ReleaseObject(goPlayerInfo, PATH_INFO);
    }
}
