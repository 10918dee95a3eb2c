namespace Loader
{
    using UnityEngine;

    /// <summary>
    /// Runs the asynchronous bundle loader every frame and holds the bundle manifest.
    /// </summary>
    public class CloaderManager : MonoSingleton<CloaderManager>
    {
        public readonly CAsyncLoader asyncLoader = new CAsyncLoader();
        private AssetBundleManifest m_Manifest;

        /// <summary>
        /// Read from the manifest bundle the first time it is asked for.
        /// </summary>
        public AssetBundleManifest Manifes
        {
            get
            {
                if (m_Manifest == null)
                {
                    AssetBundle ab = AssetBundle.LoadFromFile(CCommonPath.AB_MANIFEST_PATH);
                    if (ab != null)
                    {
                        m_Manifest = ab.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
                    }
                }
                return m_Manifest;
            }
        }

        void Update()
        {
            asyncLoader.OnUpdate();
        }
    }
}
