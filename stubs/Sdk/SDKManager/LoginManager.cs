// Stand-in for the platform SDK's sign-in (QQ, WeChat, guest): the typed line "account <name>" signs the player in
// as <name> (an empty name too); until then the player is the guest "guest".
using UnityEngine;

namespace SDKManager
{
    public class LoginManager : Singleton<LoginManager>
    {
        string m_openId = "guest";

        public LoginManager()
        {
            UnityPlayer.commands["account"] = (string name) =>
            {
                m_openId = name;
                Debug.LogFormat("Signed in as \"{0}\"", name);
            };
        }

        public string GetOpenId()
        {
            return m_openId;
        }
    }
}
