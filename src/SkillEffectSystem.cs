/*
 * Spawns visual effects for a player's skill actions at the right moment and place. Init preloads
 * every effect prefab the given skills reference. GenerateEffects then builds one SkillEffect per
 * effect id of the current action and restarts the clock. Each ViewUpdate advances that clock and
 * asks _Generate to spawn pending effects through the generator chosen by the effect's tag point
 * owner. SkillEffect keeps detached effects pinned to their tag points until they finish.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class SkillEffectData
{
    public uint id = 0;
    public string effectRes = null;
    public uint playBackType = 0;
    public uint tagPointOwner = 0; // 0 -> None 1 -> Player 2 -> Basket 3 -> Ball
    public List<string> tagPoints = new List<string>();
    public uint moveWithTagPoint = 0;
    public uint startFrame = 0;
    public uint endFrame = 0;
}

/// <summary>
/// Runtime state of one configured effect. SkillEffectSystem sets spawned once a generator
/// succeeds, which stops further spawn attempts.
/// </summary>
public class SkillEffect
{
    public bool spawned = false;
    public BallView m_ball = null;

    public SkillEffect(SkillEffectData config, MatchView matchView)
    {
        this.data = config;
        m_goSkillEffects = new Dictionary<GameObject, Transform>();
        _matchView = matchView;
    }

    private MatchView _matchView;

    public SkillEffectData data  {get; private set;}

    /// <summary>
    /// Maps each tracked effect object to the tag point it follows; the transform may be null when
    /// moveWithTagPoint is nonzero.
    /// </summary>
    private Dictionary<GameObject, Transform> m_goSkillEffects;

    public void AddEffect(GameObject goEffect, Transform tagPoint = null)
    {
        // With moveWithTagPoint 0 the effect is unparented and reset, so it needs a tag point
        // whose position ViewUpdate copies every frame.
        if (data.moveWithTagPoint == 0)
        {
            if (tagPoint == null)
            {
                Debug.LogErrorFormat("No tag point for effect: {0}", goEffect.name);
                return;
            }

            goEffect.transform.SetParent(null);
            goEffect.transform.localScale = Vector3.one;
            goEffect.transform.localRotation = Quaternion.identity;
            goEffect.transform.position = tagPoint.position;
        }
        else if (tagPoint != null)
        {
            goEffect.transform.position = tagPoint.position;
        }
        // Dictionary.Add throws if the same effect object is added twice.
        m_goSkillEffects.Add(goEffect, tagPoint);

        UEffectSelfDestroy effect = goEffect.GetComponent<UEffectSelfDestroy>();
        if (effect != null)
        {
            // Drops the entry from the map when the effect ends, so ViewUpdate stops moving it.
            effect.onFinish += OnEffectFinish;
        }
    }

    void OnEffectFinish(GameObject go)
    {
        // Unsubscribes only for objects still tracked, so a repeated finish for the same object
        // changes nothing.
        if (m_goSkillEffects.Remove(go))
        {
            UEffectSelfDestroy effect = go.GetComponent<UEffectSelfDestroy>();
            if (effect != null)
            {
                effect.onFinish -= OnEffectFinish;
            }
        }
    }

    public void ViewUpdate()
    {
        if (!this.spawned)
        {
            return;
        }

        // Only detached effects are repositioned; effects with a nonzero moveWithTagPoint are left
        // where they were placed, and null tag points are skipped.
        if (data.moveWithTagPoint == 0)
        {
            foreach (var pair in m_goSkillEffects)
            {
                if (pair.Value != null)
                {
                    pair.Key.transform.position = pair.Value.position;
                }
            }
        }
    }
}

public class SkillEffectSystem
{
    public SkillEffectSystem(PlayerView playerView)
    {
        m_playerView = playerView;
    }

    float m_time;
    IM.Number m_actionFramerate;
    PlayerView m_playerView;

    List<SkillEffect> m_skillEffects = new List<SkillEffect>();

    /// <summary>
    /// Indexed directly by tagPointOwner, so the order must match the owner codes. Slot 0 is empty,
    /// and owner 0 matches no branch in _Generate, so such effects are never spawned.
    /// </summary>
    private SkillEffectGenerator[] generators = new SkillEffectGenerator[]
    {
        null,
        new SEBoneGenerator(),
        new SEBasketGenerator(),
        new SEBallGenerator(),
    };

    /// <summary>
    /// Warms the object pool with every effect prefab used by any action of the given skills; ids
    /// missing from the config are logged and skipped.
    /// </summary>
    public void Init(ref List<SkillInstance> skills)
    {
        StringBuilder sb = new StringBuilder(100);
        Dictionary<string, int> dictPreload = new Dictionary<string, int>();
        for (int i = 0; i != skills.Count; ++i)
        {
            var skill = skills[i];
            for (int j = 0; j < skill.skill.actions.Count; j++)
            {
                SkillAction action = skill.skill.actions[j];
                for (int k = 0; k < action.skillEffects.Count; k++)
                {
                    uint effectId = action.skillEffects[k];
                    SkillEffectData effectData = null;
                    if (!GameSystem.Instance.SkillConfig.skillEffectItems.TryGetValue(effectId, out effectData))
                    {
                        Debug.LogErrorFormat("Can not find skill effect: {0} in skill: {1}", effectId, action.id);
                    }
                    else
                    {
                        // The builder is cleared and reused for each path; a path shared by
                        // several effects is requested once, with a count of 2.
                        sb.Remove(0, sb.Length);
                        sb.AppendFormat("prefab/effect/{0}", effectData.effectRes);
                        if (!dictPreload.ContainsKey(sb.ToString()))
                            dictPreload.Add(sb.ToString(), 2);
                    }
                }
            }
        }
        ObjectPoolManager.Instance.Instantiate(dictPreload, GameObjectAsyncCallback);
    }

    /// <summary>
    /// Left empty: the preload only fills the pool and needs no per-object handling.
    /// </summary>
    void GameObjectAsyncCallback(string vPath, GameObject go)
    {

    }

    void _Generate(SkillEffect se)
    {
        SkillEffectData effectData = se.data;
        Transform tagPoint = null;
        if (se.spawned)
        {
            return;
        }

        // Owner codes above 3 throw here.
        var generator = generators[effectData.tagPointOwner];
        if (effectData.tagPointOwner == 1)
        {
            // Every named bone is tried in the same call, so an effect with several tag points
            // spawns at each bone the generator accepts, and spawned becomes true if any succeed.
            for (int i = 0; i != effectData.tagPoints.Count; ++i)
            {
                // Converts the start frame to seconds: startFrame 15 at 30 frames per second gives
                // 0.5, so spawning happens on the first update after m_time passes 0.5.
                float effectPlayTime = (float)effectData.startFrame / (float)m_actionFramerate;
                if (m_time > effectPlayTime)
                {
                    var trans = GameUtils.FindChildRecursive(m_playerView.transform, effectData.tagPoints[i]);

                    if (generator.Generate(m_playerView, trans, se))
                    {
                        se.spawned = true;
                    }
                }
            }
        }
        else if (effectData.tagPointOwner == 2)
        {
            var basketView = m_playerView.matchView.sceneView.basketView;
            tagPoint = basketView.gameObject.transform;
            // For the basket and the ball, tagPoints[0] holds a numeric state code; the effect
            // spawns once that state matches, regardless of startFrame. uint.Parse throws on a
            // non-numeric entry.
            if ((uint)basketView.basket.m_state == uint.Parse(effectData.tagPoints[0]))
            {
                se.spawned = generator.Generate(m_playerView, tagPoint, se);
            }
        }
        else if (effectData.tagPointOwner == 3)
        {
            BallView ballView = m_playerView.matchView.sceneView.GetBallView(m_playerView.player.match.mCurScene.mBall.m_id);
            tagPoint = ballView.gameObject.transform;
            if ((uint)ballView.ball.m_ballState == uint.Parse(effectData.tagPoints[0]))
            {
                se.spawned = generator.Generate(m_playerView, tagPoint, se);
                // The ball view is recorded even when Generate fails.
                se.m_ball = ballView;
            }
        }
    }
    
	public void ViewUpdate ()
    {
        // The clock keeps running even with no effects; GenerateEffects resets it to 0.
        m_time += Time.deltaTime;
        if (m_skillEffects.Count == 0)
        {
            return;
        }

        var itr = m_skillEffects.GetEnumerator();
        while (itr.MoveNext())
        {
            SkillEffect se = itr.Current;
            _Generate(se);
            // Only player-bone effects get per-frame follow updates here.
            if (se.data.tagPointOwner == 1)
            {
                se.ViewUpdate();
            }
        }

        // The enumerator is disposed by hand because it is not used through foreach.
        itr.Dispose();
	}

    /// <summary>
    /// Call at the start of an action: strAction names the animation whose frame rate turns
    /// startFrame into seconds. A null skill or empty action name leaves the current effects
    /// untouched.
    /// </summary>
    public void GenerateEffects(SkillInstance skill, string strAction)
    {
        if (skill == null)
        {
            return;
        }

        if (string.IsNullOrEmpty(strAction))
        {
            return;
        }

        m_actionFramerate = m_playerView.player.animMgr.GetFrameRate(strAction);
        m_time = 0f;

        ClearEffects();

        for (int i = 0; i < skill.curAction.skillEffects.Count; i++)
        {
            uint effectId = skill.curAction.skillEffects[i];
            SkillEffectData effectData = null;
            if (!GameSystem.Instance.SkillConfig.skillEffectItems.TryGetValue(effectId, out effectData))
            {
                Debug.LogErrorFormat("Can not find skill effect: {0} in skill: {1}", effectId, skill.curAction.id);
            }
            else
            {
                m_skillEffects.Add(new SkillEffect(effectData, m_playerView.matchView));
            }
        }
    }

    public void ClearEffects()
    {
        // Only the list is cleared; effect objects that were already spawned are not touched here.
        m_skillEffects.Clear();
    }
}
