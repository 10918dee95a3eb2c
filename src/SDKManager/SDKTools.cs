/*
 * Singleton of small platform helpers: a URL opener that passes any non-empty string to Unity's
 * Application.OpenURL, and a push entry point whose only action is an error log.
 */
using UnityEngine;

namespace SDKManager
{
    public class SDKTools : Singleton<SDKTools>
    {
        private bool inited;

        public void init()
        {
            if (this.inited)
            {
                return;
            }
            this.inited = true;
        }

        public void OpenUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                Debug.LogWarning("Attempt to open empty url!");
                return;
            }
            Application.OpenURL(url);
        }

        /// <summary>
        /// With online set, this logs an error naming pushInfo; with it clear, the call does
        /// nothing.
        /// </summary>
        public void SetPush(string pushInfo, bool online = false, string time = "")
        {
            if (online)
            {
                Debug.LogErrorFormat("online push is not supported at present info:{0}", new object[]
                {
                    pushInfo
                });
            }
        }
    }

}
