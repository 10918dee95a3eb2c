/*
 * Shows a guide tip with text for a skill command that failed for a given reason. The text comes
 * from the string config, each command/reason pair has a cooldown, and the tip hides after
 * DURATION. The tip object comes from the preload list and is taken in OnLoadingCompleteImpl,
 * which must run before ShowTip or Update use it.
 */
using System.Collections.Generic;
using UnityEngine;

public class AssistTipView : ViewBase
{
    private const float DURATION = 1f;
    private const float CD = 3f;
    private const string PREF_NAME = "DisableAssistTip";
    
    private MatchView _matchView;
    private GuideTip _tip;
    private ConstStringConfig _stringConfig;
    private float _showTime;
    private Dictionary<int, float> _lastShowTime = new Dictionary<int, float>();
    private bool _enable = true;

    public AssistTipView(MatchView matchView)
        : base((int)ViewPriority.View)
    {
        this._matchView = matchView;
        this._stringConfig = MonoSingleton<ConfigManager>.Instance.GetConfig<ConstStringConfig>();
        // Any nonzero stored preference turns the tips off.
        this._enable = CommonFunction.PreferGetInt(PREF_NAME) == 0;
    }

    public override string name
    {
        get { return "AssistTipView"; }
    }

    public void ShowTip(Command cmd, SkillFailReason reason)
    {
        if (!this._enable)
        {
            return;
        }
        if (!this._matchView.EnableAssistTips())
        {
            return;
        }
        // Pairs with no configured string return silently, so only listed combinations show a tip.
        string id = string.Format("ASSIST_TIP_{0}_{1}", cmd, reason);
        if (!this._stringConfig.ContainsString(id))
        {
            return;
        }
        string tip = this._stringConfig.GetInfoByName(id);
        // Packs cmd above bit 16 and reason below it. For example, cmd 2 and reason 5 give 131077.
        int key = (int)cmd << 16 | (int)reason;
        float lastShowTime = 0;
        // A pair shown less than CD (3) seconds ago is skipped. A pair never shown has no entry
        // and passes.
        if (this._lastShowTime.TryGetValue(key, out lastShowTime)
            && Time.time - lastShowTime < CD)
        {
            return;
        }
        this._tip.tip = tip;
        this._tip.Show();
        this._showTime = Time.time;
        this._lastShowTime[key] = Time.time;
    }

    protected override void InitPreloadList(out Dictionary<string, int> list)
    {
        list = new Dictionary<string, int>();
        list.Add("Prefab/GUI/GuideTip_6", 1);
    }

    protected override void OnLoadingCompleteImpl()
    {
        this._tip = this.TryGetObject("Prefab/GUI/GuideTip_6").GetComponent<GuideTip>();
        this._tip.Hide();
        // Detaches the pooled object to the scene root at zero position and unit scale.
        ObjectPoolManager.ResetParent(this._tip.transform, null, Vector3.zero, Vector3.one);
    }

    protected override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);
        if (this._showTime != 0 && Time.time - this._showTime > DURATION)
        {
            this._tip.Hide();
            this._showTime = 0;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Returns the object to the pool under the same path it was loaded from.
        ReleaseObject(this._tip.gameObject, "Prefab/GUI/GuideTip_6");
    }
}
