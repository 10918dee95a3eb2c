/*
 * Builds file paths and URLs for asset bundles under the persistent data folder, and derives
 * resource names and bundle names from paths. A bundle name is the lower-cased resource path plus
 * ".ab", kept under a root folder named after AB_MANIFEST_NAME.
 */
using System;

namespace Loader
{
    using System.IO;
    using UnityEngine;

    public static class CCommonPath
    {
        public static bool IS_DEV = true;

        [NoToLua]
        public static string AB_MANIFEST_NAME
        {
            get { return "Android"; }
        }

        [NoToLua]
        public static readonly string AB_ROOT_DIR = Application.persistentDataPath + "/" + AB_MANIFEST_NAME + "/";

        /// <summary>
        /// Static readonly fields initialise in textual order, so AB_ROOT_DIR must stay declared
        /// before this field, which is built from it.
        /// </summary>
        [NoToLua]
        public static readonly string AB_MANIFEST_PATH = AB_ROOT_DIR + AB_MANIFEST_NAME;
        [NoToLua]
        public static string GetResFullPath(string path)
        {
            // In dev mode the path is returned unchanged; otherwise "UI/Panel" becomes the root
            // folder plus "ui/panel.ab".
            if (IS_DEV)
            {

                return path;
            }
            else
            {
                return AB_ROOT_DIR + path.ToLower() + ".ab";
            }
        }

        [NoToLua]
        public static string GetBundlePath(string name, bool persistent = true)
        {
            string result = string.Empty;
            if (persistent)
            {
                result = Application.persistentDataPath + "/" + AB_MANIFEST_NAME + "/" + name.ToLower();
            }
            else
            {
                result = Application.streamingAssetsPath + "/" + AB_MANIFEST_NAME + "/" + name.ToLower();
            }
            return result;
        }

        [NoToLua]
        public static string GetResPathFromAbPath(string abPath)
        {
            string ext = Path.GetExtension(abPath);
            if (!string.IsNullOrEmpty(ext))
            {
                // Replace removes every occurrence of the extension text, so "ui/panel.ab" gives
                // "ui/panel".
                return abPath.Replace(ext, string.Empty);
            }
            return abPath;
        }

        [NoToLua]
        public static string GetAbFullPath(string path)
        {
            return Path.Combine(AB_ROOT_DIR, path);
        }

        [NoToLua]
        public static string GetResFullPathWWW(string path)
        {
            return "file:///" + AB_ROOT_DIR + path.ToLower() + ".ab";
        }

        [NoToLua]
        public static string GetAbName(string path)
        {
            return path.ToLower() + ".ab";
        }

        [NoToLua]
        public static string GetResName(string path)
        {
            // Example: "UI/Icons/hero.png" gives the file name "hero.png" and the result "hero".
            var fileName = Path.GetFileName(path);
            var ext = Path.GetExtension(path);
            var resName = fileName;
            if (!string.IsNullOrEmpty(ext))
            {
                resName = fileName.Replace(ext, string.Empty);
            }
            return resName;
        }

        [NoToLua]
        public static bool Exists(string path)
        {
            return File.Exists(path);
        }
    }
}
