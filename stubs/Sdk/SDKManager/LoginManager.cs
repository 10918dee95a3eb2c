// Stand-in for the platform SDK's sign-in (QQ, WeChat, guest): the typed line "account <name> [qq|wx]" signs the
// player in as <name> (an empty name too) on QQ, WeChat or, without a platform, as a guest; until then, and after a
// logout, the player is the guest "guest". There is no platform server: no access token is given.
using UnityEngine;

namespace SDKManager
{
    public enum LoginPlat
    {
        PlatGuest,
        PlatQQ,
        PlatWX,
    }

    public class LoginManager : Singleton<LoginManager>
    {
        string m_openId = "guest";
        LoginPlat m_plat = LoginPlat.PlatGuest;

        public LoginManager()
        {
            UnityPlayer.commands["account"] = (string line) =>
            {
                string[] words = line.Split(' ');
                m_openId = words[0];
                m_plat = words.Length < 2 ? LoginPlat.PlatGuest : words[1] == "wx" ? LoginPlat.PlatWX : LoginPlat.PlatQQ;
                Debug.LogFormat("Signed in as \"{0}\" ({1})", m_openId, m_plat);
            };
        }

        public string GetOpenId()
        {
            return m_openId;
        }

        public LoginPlat GetAreaId()
        {
            return m_plat;
        }

        public string GetAccessToken()
        {
            return string.Empty;
        }

        public void Logout()
        {
            m_openId = "guest";
            m_plat = LoginPlat.PlatGuest;
            Debug.Log("Signed out");
        }
    }
}
