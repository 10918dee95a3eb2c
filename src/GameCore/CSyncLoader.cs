using System.IO;
using UnityEngine;

namespace GameCore
{
    /// <summary>
    /// Reads a text at once: a file path, or else a resource path; null when neither exists.
    /// </summary>
    public static class CSyncLoader
    {
        public static string LoadString(string path)
        {
            if (File.Exists(path))
            {
                return File.ReadAllText(path);
            }

            TextAsset ta = Resources.Load<TextAsset>(path);
            return ta != null ? ta.text : null;
        }
    }
}
