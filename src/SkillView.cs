/*
 * Preloads and shows one player's skill effects. The constructor collects the effect prefab paths
 * used by the player's cached and basic skills and asks the object pool to instantiate them. The
 * pool callback records each loaded object's position by path. While registered on the player's
 * state machine, it creates effects when a skill state starts and clears them when an action
 * finishes or the state exits.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using telnorix.proto.msg;

public class SkillView : ViewBase, PlayerStateMachine.IListener
{
    Dictionary<SkillEffect, List<GameObject>> m_skillEffects = new Dictionary<SkillEffect, List<GameObject>>();

    private Dictionary<string, Vector3> m_skillEffectsVec = new Dictionary<string, Vector3>();
    private List<KeyValuePair<GameObject, string>> m_mapBoneEffect = new List<KeyValuePair<GameObject, string>>();

    private SkillSystem _skillSystem;
    private PlayerView _playerView;
    private StringBuilder builder = new StringBuilder(100);

    public SkillView(SkillSystem skillSystem, PlayerView playerView)
        : base(0)
    {
        _skillSystem = skillSystem;
        _playerView = playerView;

        m_skillEffectsVec.Clear();

        // Maps each effect prefab path to the count passed to the pool; it is built across both
        // skill lists, so shared paths appear once.
        Dictionary<string, int> vVecPath = new Dictionary<string, int>();
        var autoSkills = _skillSystem.m_cachedSkillList.GetEnumerator();
        while (autoSkills.MoveNext())
        {
            var auto = autoSkills.Current.Value;
            ExtractEffectPaths(vVecPath, auto);
        }

        var basicSkills = _skillSystem.m_basicMatchedSkills.GetEnumerator();
        while (basicSkills.MoveNext())
        {
            var basic = basicSkills.Current.Value;
            ExtractEffectPaths(vVecPath, basic);
        }
        ObjectPoolManager.Instance.Instantiate(vVecPath, GameObjectAsyncCallback);
    }

    #region IListener
    void PlayerStateMachine.IListener.PreEnterState(PlayerState lastState, PlayerState state)
    {
    }

    void PlayerStateMachine.IListener.OnEnterState(PlayerState lastState, PlayerState state)
    {
        var skillState = state as PlayerState_Skill;
        if (skillState != null)
        {
            // Effects are built for the skill being executed and for the state's current action.
            _playerView.m_skillEffectSystem.GenerateEffects(skillState.m_curExecSkill, state.curAction);

        }
    }

    void PlayerStateMachine.IListener.OnActionDone()
    {
        _playerView.m_skillEffectSystem.ClearEffects();
    }

    void PlayerStateMachine.IListener.OnExitState(PlayerState state)
    {
        _playerView.m_skillEffectSystem.ClearEffects();
    }

    void PlayerStateMachine.IListener.OnCollided(Player collidedPlayer)
    { }
    #endregion

    public override string name
    {
        get
        {
            return string.Format("SkillView({0})", _playerView.player);
        }
    }

    protected override void RegisterListeners()
    {
        _playerView.player.m_StateMachine.AddListener(this);
    }

    protected override void UnregisterListeners()
    {
        _playerView.player.m_StateMachine.RemoveListener(this);
    }

    void ExtractEffectPaths(Dictionary<string, int> vPaths, List<SkillInstance> skills)
    {
        GameMatch match = GameSystem.Instance.mClient.mCurMatch;
        // The count stored for each path is the current match's player count, raised to 1 when the
        // match reports none.
        int players = match.playerMgr.GetPlayerCount();
        if (players <= 0)
            players = 1;

        for (int i = 0; i < skills.Count; ++i)
        {
            SkillInstance skill = skills[i];

            for (int j = 0; j < skill.skill.actions.Count; ++j)
            {
                SkillAction action = skill.skill.actions[j];
                for (int k = 0; k < action.skillEffects.Count; ++k)
                {
                    uint effectId = action.skillEffects[k];
                    SkillEffectData effectData = null;
                    if (!GameSystem.Instance.SkillConfig.skillEffectItems.TryGetValue(effectId, out effectData))
                    {
                        // An effect id missing from the skill config is logged and skipped, and
                        // the action's other effects are still collected.
                        Debug.LogErrorFormat("Can not find skill effect: {0} in skill: {1}", effectId, action.id);
                        continue;
                    }

                    // The shared builder is emptied before each path; the first entry for a path
                    // is kept and later duplicates are ignored.
                    builder.Remove(0, builder.Length);
                    builder.AppendFormat("prefab/effect/{0}", effectData.effectRes);
                    if (!vPaths.ContainsKey(builder.ToString()))
                    {
                        vPaths.Add(builder.ToString(), players);
                    }
                }
            }
        }
    }

    void GameObjectAsyncCallback(string vPath, GameObject go)
    {
        // Add throws if the pool reports the same path twice, since each path is a key.
        m_skillEffectsVec.Add(vPath, go.transform.position);
    }

    ~SkillView()
    {
        builder = null;
    }
}
