/*
 * Sets up the game's config tables at start and gives the rest of the game typed access to them.
 * InitConfigs runs a fixed order of calls on the ConfigManager singleton: register the tables,
 * load the Pre group, parse it, then queue the Common, Hall, Match and MSDK groups. Every accessor
 * property goes through the one Config<T> helper, which asks ConfigManager for the table each time
 * it is read.
 */
using UnityEngine;

// The config tables: registered at start, the Pre group read and parsed at once, the other groups
// parsed in the background one file per frame (ConfigManager.pendingFileCount counts them down).
public partial class GameSystem
{
    // The server's time in seconds, kept by the heartbeat.
    public static long mTime;

    /// <summary>
    /// GameSystem.Init calls this before it starts audio, voice, analytics and the network manager,
    /// so those start only after the Pre group has been parsed and the other groups queued.
    /// </summary>
    partial void InitConfigs()
    {
        ConfigManager configManager = MonoSingleton<ConfigManager>.Instance;
        configManager.Register();
        configManager.LoadPre();
        // The Pre group is the only one given the synchronous parse. The later groups are only
        // queued here, so their tables may not be parsed yet when this method returns.
        configManager.ParseGroupSync(EnumConfigGroup.Pre);
        configManager.QueueParseGroupAsync(EnumConfigGroup.Common);
        configManager.QueueParseGroupAsync(EnumConfigGroup.Hall);
        configManager.QueueParseGroupAsync(EnumConfigGroup.Match);
        configManager.QueueParseGroupAsync(EnumConfigGroup.MSDK);
    }

    /// <summary>
    /// Nothing is cached on GameSystem. Each property read calls GetConfig&lt;T&gt; again on the
    /// singleton.
    /// </summary>
    static T Config<T>() where T : ConfigBase
    {
        return MonoSingleton<ConfigManager>.Instance.GetConfig<T>();
    }

    public CommonConfig CommonConfig { get { return Config<CommonConfig>(); } }
    public ConstStringConfig ConstStringConfigData { get { return Config<ConstStringConfig>(); } }
    public MsgCouplingConfig MsgCouplingConfig { get { return Config<MsgCouplingConfig>(); } }
    public RoleShapeConfig RoleShapeConfig { get { return Config<RoleShapeConfig>(); } }
    public SkillConfig SkillConfig { get { return Config<SkillConfig>(); } }
    public PractiseConfig PractiseConfig { get { return Config<PractiseConfig>(); } }
    public GameModeConfig GameModeConfig { get { return Config<GameModeConfig>(); } }
    public BaseDataConfig RoleBaseConfigData2 { get { return Config<BaseDataConfig>(); } }
    public RoleShopConfig RoleShopConfig { get { return Config<RoleShopConfig>(); } }
    public ShareConfig ShareConfig { get { return Config<ShareConfig>(); } }

    public PushConfig pushConfig { get { return Config<PushConfig>(); } }
    public VipPrivilegeConfig VipPrivilegeConfig { get { return Config<VipPrivilegeConfig>(); } }
    public StoreGoodsConfig StoreGoodsConfigData { get { return Config<StoreGoodsConfig>(); } }
    public LoginPushPopConfig LoginPushPopConfig { get { return Config<LoginPushPopConfig>(); } }
    public GoodsConfig GoodsConfigData { get { return Config<GoodsConfig>(); } }
    public FashionShopConfig FashionShopConfig { get { return Config<FashionShopConfig>(); } }
    public GoalShowConfig goalShowConfig { get { return Config<GoalShowConfig>(); } }
    public SceneConfig SceneConfig { get { return Config<SceneConfig>(); } }
    public GuideConfig GuideConfig { get { return Config<GuideConfig>(); } }
    public LotteryConfig LotteryConfig { get { return Config<LotteryConfig>(); } }
    public QualifyingNewerConfig qualifyingNewerConfig { get { return Config<QualifyingNewerConfig>(); } }
    public FirstBoxWinConfig FirstBoxWinConfig { get { return Config<FirstBoxWinConfig>(); } }
    public MatchMsgConfig matchMsgConfig { get { return Config<MatchMsgConfig>(); } }
    /// <summary>
    /// This is fetched through Config&lt;T&gt; like the tables, so ShootSolutionManager must derive
    /// from ConfigBase to satisfy the where constraint.
    /// </summary>
    public ShootSolutionManager shootSolutionManager { get { return Config<ShootSolutionManager>(); } }
}
