// Stopgap until ConfigManager joins the build: GameSystem.Configs.cs then reads every table and takes over what is
// here (drop this file then). Until then the Pre tables the start and the network side read are read here.
public partial class GameSystem
{
    // The server's time in seconds, kept by the heartbeat.
    public static long mTime;

    public class PreConfigs : ConfigManagerBase<PreConfigs>, ConfigBase.IConfigLoader
    {
        protected override void RegisterConfigs()
        {
            RegisterConfig<CommonConfig>(EnumConfigGroup.Pre);
            RegisterConfig<ConstStringConfig>(EnumConfigGroup.Pre);
            RegisterConfig<MsgCouplingConfig>(EnumConfigGroup.Pre);
        }

        public string LoadText(string file)
        {
            UnityEngine.TextAsset ta = Loader.CLoaderHelper.Instance.GetConfigByName(file, ResourceTag.etConfigRes);
            return ta != null ? ta.text : null;
        }

        public byte[] LoadBytes(string file)
        {
            return null;
        }

        public void Clear()
        {
            Loader.CLoaderHelper.Instance.ClearConfigCache(false, false);
        }
    }

    partial void InitConfigs()
    {
        PreConfigs configs = MonoSingleton<PreConfigs>.Instance;
        configs.Register();
        configs.LoadPre();
        configs.ParseGroupSync(EnumConfigGroup.Pre);
    }

    public CommonConfig CommonConfig { get { return MonoSingleton<PreConfigs>.Instance.GetConfig<CommonConfig>(); } }
    public ConstStringConfig ConstStringConfigData { get { return MonoSingleton<PreConfigs>.Instance.GetConfig<ConstStringConfig>(); } }
    public MsgCouplingConfig MsgCouplingConfig { get { return MonoSingleton<PreConfigs>.Instance.GetConfig<MsgCouplingConfig>(); } }
}
