/*
 * An on-screen debug window for switching scene rendering features, shown only after a mouse
 * gesture in the editor. Update flips m_IsShowUI when both mouse buttons are held, and CoolDown_
 * limits this to one flip per second. OnGUI then draws a small window centred at the top with five
 * toggle buttons. The audience, player and audience-shadow buttons forward to the current match
 * view, and only flip their flag when the client and match exist. The runtime-shadow and light
 * buttons scan the scene for Light components and change them directly.
 */
using UnityEngine;

namespace ClientGame
{
    public class TestScene : MonoBehaviour
    {
        private bool m_IsShowNpc = true;                    // 是否显示npc
        private bool m_IsShowPlayer = true;                 // 是否显示player
        private bool m_IsShowNpcShadow = true;              // 是否显示npc影子
        /// <summary>
        /// Starts false, so the first press of its button turns on hard shadows for every light
        /// found.
        /// </summary>
        private bool m_IsShowRuntimeShadow = false;         // 是否有实际的影子
        private bool m_IsShowLight = true;                  // 是否开启灯光

        private const float WIN_WIDTH = 200f;
        private const float WIN_HEIGHT = 100f;

        /// <summary>
        /// The window is hidden until Update flips this flag.
        /// </summary>
        private bool m_IsShowUI = false;

        /// <summary>
        /// Time.time of the last UI toggle, used to ignore repeats within one second.
        /// </summary>
        private float CoolDown_ = 0f;

        
        // Use this for initialization
        void Start()
        {

        }

        void OnGUI()
        {
            if (!m_IsShowUI)
                return;

            // Centres the window horizontally at the top edge: on a 1280-wide screen, posX is
            // (1280 - 200) / 2 = 540.
            float posX = (Screen.width - WIN_WIDTH) / 2;
            float posY = 0.0f;
         

            GUILayout.Window(0,  new Rect(posX, posY, WIN_WIDTH, WIN_HEIGHT), (id) =>
            {
                // The label shows the action the press would take: "隐藏" (hide) while the flag is
                // true, "显示" (show) while it is false.
                if (GUILayout.Button(string.Format("{0}观众", m_IsShowNpc?"隐藏":"显示")))
                {
                    Client client = GameSystem.Instance.mClient;
                    if (client != null && client.mCurMatch != null && client.mCurMatch.mCurScene != null)
                    {
                        // The flag flips only after the guard passes, so without a match the label
                        // stays as it was.
                        m_IsShowNpc = !m_IsShowNpc;
                        client.mCurMatchView.sceneView.ShowAudiences(m_IsShowNpc);
                    }    
                }

                if (GUILayout.Button(string.Format("{0}玩家", m_IsShowPlayer ? "隐藏" : "显示")))
                {
                    Client client = GameSystem.Instance.mClient;
                    // This button checks playerMgr, not mCurScene, before calling the match view.
                    if (client != null && client.mCurMatch != null && client.mCurMatch.playerMgr != null)
                    {
                        m_IsShowPlayer = !m_IsShowPlayer;
                        client.mCurMatchView.ShowPlayers(m_IsShowPlayer);
                    }
                }

                if (GUILayout.Button(string.Format("{0}观众影子", m_IsShowNpcShadow ? "隐藏" : "显示")))
                {
                    Client client = GameSystem.Instance.mClient;
                    if (client != null && client.mCurMatch != null && client.mCurMatch.mCurScene != null)
                    {
                        m_IsShowNpcShadow = !m_IsShowNpcShadow;
                        client.mCurMatchView.sceneView.ShowAudiencesShadows(m_IsShowNpcShadow);
                    }
                }

                if (GUILayout.Button(string.Format("{0}实际影子", m_IsShowRuntimeShadow ? "隐藏" : "显示")))
                {
                    // No match check here, because the change goes straight to the Light
                    // components in the scene.
                    m_IsShowRuntimeShadow = !m_IsShowRuntimeShadow;
                    ShowRuntimeShadow(m_IsShowRuntimeShadow);
                }

                if (GUILayout.Button(string.Format("{0}灯光", m_IsShowLight ? "隐藏" : "显示")))
                {
                    m_IsShowLight = !m_IsShowLight;
                    ShowLight(m_IsShowLight);
                }
            }, "TestScene");
            
        }

        void ShowRuntimeShadow(bool isShow)
        {
            // Scans every loaded GameObject on each call, so it costs time in proportion to the
            // scene's size.
            var allGameObject = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));

            if (allGameObject != null)
            {
                for (var i = 0; i < allGameObject.Length; i++)
                {
                    var light = allGameObject[i].GetComponent<Light>();
                    if (light != null)
                    {
                        // Only hard shadows or none are set, and any earlier shadow type on a
                        // light is overwritten.
                        light.shadows = isShow ? LightShadows.Hard : LightShadows.None;
                    }
                }
            }
        }

        void ShowLight(bool isShow)
        {
            var allGameObject = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));

            if (allGameObject != null)
            {
                for (var i = 0; i < allGameObject.Length; i++)
                {
                    var light = allGameObject[i].GetComponent<Light>();
                    if (light != null)
                    {
                        // Only the Light component is switched, so the GameObject itself stays
                        // active.
                        light.enabled = isShow;
                    }
                }
            }
        }
        

        void Update()
        {
            if(Application.isEditor)
            {
                // Holding both buttons is true every frame, so the time check limits toggling to
                // once a second: after a toggle at t=5.0, the next can come only after t=6.0.
                if (Input.GetMouseButton(0) && Input.GetMouseButton(1) && Time.time - CoolDown_ > 1f)
                {
                    // for test 展示ui
                    m_IsShowUI = !m_IsShowUI;
                    CoolDown_ = Time.time;
                }                
            }
            else if (Input.touchCount >= 3 && Time.time - CoolDown_ > 1f)
            {
                CoolDown_ = Time.time;
            }
        }
    }
}
