/*
 * Drives the visible basket stand in response to basket events. Goals, misses and rim hits play
 * clips on the stand's Animation component, shake the gamepad and show pooled effects.
 * Registration ties the view to both the basket and the current scene. The stand and its Animation
 * are looked up by tag when loading completes, or on enable if either is still missing. Effects
 * queued through SetEffect are used up on the next goal or miss: only entries matching the
 * basket's state are shown, and the queue is emptied either way.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BasketView : ViewBase, GameScene.IListener, UBasket.IListener
{
    private UBasket _basket;

    private SceneView _sceneView;

    private MatchView _matchView;

    public GameObject gameObject;

    private Transform root;

    private Animation basketAnim;

    private ParticleSystem m_collisionSpark;

    /// <summary>
    /// Queue of pending state effects, filled by SetEffect and emptied by every call to
    /// _UpdateEffect.
    /// </summary>
    private List<BasketStateEffect> m_stateEffects = new List<BasketStateEffect>();

    public BasketView(UBasket basket, SceneView sceneView) : base()
    {
        this._basket = basket;
        this._sceneView = sceneView;
        this._matchView = sceneView.matchView;
    }

    void UBasket.IListener.OnGoal(UBasket basket, UBasketball ball)
    {
        // For a dunk the default clip is "grabDunk". A skill action's basketAnimGoal overrides it
        // when non-empty. The skill is the ball's cast skill, or else the skill executing in the
        // actor's current state.
        if (ball.m_isDunk)
        {
            string stateName = "grabDunk";
            var lastusedSkill = ball.m_castedSkill;
            if (lastusedSkill == null && ball.m_actor != null)
            {
                PlayerState_Skill skillState = (PlayerState_Skill)ball.m_actor.m_StateMachine.m_curState;
                lastusedSkill = skillState.m_curExecSkill;
            }

            if (lastusedSkill != null)
            {
                string customStateName = lastusedSkill.curAction.basketAnimGoal;
                if (!string.IsNullOrEmpty(customStateName))
                {
                    stateName = customStateName;
                }
            }

            if(!string.IsNullOrEmpty( stateName))
            {
                basketAnim.Play(stateName);
                // Setting time to zero starts the chosen clip from its first frame.
                basketAnim[stateName].time = 0.0f;
            }
            _UpdateEffect();
            GameSystem.Instance.mClient.mInputManager.SetGamepadShake();
        }
        else
        {
            basketAnim.Play("shootGoal");
            _UpdateEffect();
        }
    }

    void UBasket.IListener.OnNoGoal(UBasket basket, UBasketball ball)
    {
        _UpdateEffect();
        GameSystem.Instance.mClient.mInputManager.SetGamepadShake();
    }

    void UBasket.IListener.OnRimCollision(UBasket basket, UBasketball ball)
    {
        string stateName = "shootNoGoal";
        var lastusedSkill = ball.m_castedSkill;
        if(lastusedSkill == null && ball.m_actor != null)
        {
            // The 'as' cast means an actor not in a skill state gives a null skill, so the default
            // "shootNoGoal" clip is kept.
            PlayerState_Skill skillState = ball.m_actor.m_StateMachine.m_curState as PlayerState_Skill;
            lastusedSkill = skillState != null ? skillState.m_curExecSkill : null;
        }

        if (lastusedSkill != null)
        {
            string customStateName = lastusedSkill.curAction.basketAnimNoGoal;
            if (!string.IsNullOrEmpty(customStateName))
            {
                stateName = customStateName;
            }
        }

        if (!string.IsNullOrEmpty(stateName))
        {
            basketAnim.Play(stateName);
            basketAnim[stateName].time = 0.0f;
        }
        GameSystem.Instance.mClient.mInputManager.SetGamepadShake();

        ShowCollisionSpark(ball);
    }

    void GameScene.IListener.OnBallCreated(UBasketball ball)
    {
    }

    void GameScene.IListener.OnBallDestroyed(UBasketball ball)
    {
    }

    public override string name
    {
        get
        {
            return "BasketView";
        }
    }

    public UBasket basket
    {
        get
        {
            return _basket;
        }
    }

    public SceneView sceneView
    {
        get
        {
            return _sceneView;
        }
    }

    protected override void RegisterListeners()
    {
        _basket.AddListener(this);
        // UnregisterListeners removes these two listeners in reverse order.
        _matchView.match.mCurScene.AddListener(this);
    }

    protected override void UnregisterListeners()
    {
        _matchView.match.mCurScene.RemoveListener(this);
        _basket.RemoveListener(this);
    }

    protected override void OnEnable()
    {
        // Looks up the stand again if enabling happens before loading completed or the references
        // are still null.
        if(gameObject == null || basketAnim == null)
        {
            InitGameObject();
        }
    }

    protected override void InitPreloadList(out Dictionary<string, int> list)
    {
        list = new Dictionary<string, int>();
        // Preloads one spark instance under the same key that ShowCollisionSpark and OnDestroy
        // use.
        list.Add("Prefab/Effect/E_Spark1", 1);
    }

    public void SetEffect(BasketState state, GameObject resEffect,string vPath)
    {
        m_stateEffects.Add(new BasketStateEffect(state, resEffect, vPath));
    }

    private void _UpdateEffect()
    {
        if (m_stateEffects.Count == 0)
            return;

        // In a miss state, effect objects already taken from the pool go back to it and the queue
        // is dropped without showing anything.
        if (_basket.state == BasketState.eDunkNoGoal || _basket.state == BasketState.eShootNoGoal)
        {
            for (int i = 0; i < m_stateEffects.Count; ++i)
            {
                BasketStateEffect effect = m_stateEffects[i];
                if (effect.m_goEffect != null)
                {
                    ObjectPoolManager.Instance.Release(effect.m_goEffect, effect.m_strEffect, ObjectPoolManager.PoolLifeTime.Free);
                    effect.m_goEffect = null;
                }
            }
            m_stateEffects.Clear();
            return;
        }
        
        for (int i = 0; i < m_stateEffects.Count; ++i )
        {
            BasketStateEffect effect = m_stateEffects[i];
            // Only entries whose target state equals the basket's current state are spawned. The
            // rest are discarded by the Clear below.
            if(_basket.state == effect.targetState)
            {
                GameObject go = null;
                if (effect.m_goEffect == null)
                {
                    go = ObjectPoolManager.Instance.TryGetObject(effect.m_strEffect, ObjectPoolManager.PoolLifeTime.Free);
                    effect.m_goEffect = go;
                }
                else
                {
                    go = effect.m_goEffect;
                }
                if (go == null)
                {
                    continue;

                }
                go.name = effect.m_strEffect;

                var selfDestroy = go.GetComponent<UEffectSelfDestroy>();
                if (selfDestroy == null)
                {
                    selfDestroy = go.AddComponent<UEffectSelfDestroy>();
                }
                if (root == null)
                {
                    // The "ballRoot" child is searched under the stand once and cached. If it is
                    // not found, the effect is parented with a null root and its rotation is left
                    // as is.
                    root = GameUtils.FindChildRecursive(gameObject.transform, "ballRoot");
                }

                ObjectPoolManager.ResetParent(go.transform, root, Vector3.zero, Vector3.one);
                if (root != null)
                {
                    go.transform.localRotation = Quaternion.identity;
                }

                if (go.GetComponent<ParticleSystem>() != null)
                {
                    // Turning looping off makes the particle play once.
                    go.GetComponent<ParticleSystem>().loop = false;
                }

                go.SetActive(true);
            }
        }
        m_stateEffects.Clear();
    }

    private void ShowCollisionSpark(UBasketball ball)
    {
        if (m_collisionSpark == null)
        {
            var goSpark = TryGetObject("Prefab/Effect/E_Spark1");
            if (goSpark == null)
            {
                return;
            }
            // The spark is created once, parented to the stand and reused for every later rim hit.
            ObjectPoolManager.ResetParent(goSpark.transform, gameObject.transform, Vector3.zero, Vector3.one);
            goSpark.SetActive(true);
            m_collisionSpark = goSpark.GetComponent<ParticleSystem>();
            m_collisionSpark.transform.localRotation = Quaternion.identity;

            goSpark.name = "Prefab/Effect/E_Spark1";
        }

        // The direction is normalized before y is zeroed, so its horizontal length can be under
        // one. For an offset of (3,4,0) it normalizes to (0.6,0.8,0), zeroing gives (0.6,0,0), and
        // the spark sits at 0.6 times the radius from the rim center.
        IM.Vector3 vSpark = ball.position - _basket.m_rim.center;
        vSpark.Normalize();
        vSpark.y = IM.Number.zero;

        IM.Vector3 pos = _basket.m_rim.center + vSpark * _basket.m_rim.radius;
        m_collisionSpark.transform.position = (Vector3)pos;
        m_collisionSpark.Play();
        // Time is reset after Play so a spark still running from an earlier hit restarts from the
        // beginning.
        m_collisionSpark.time = 0.0f;
    }


    protected override void OnDestroy()
    {
        if (m_collisionSpark != null)
        {
            // Returns the reused spark to the pool under its preload key.
            ReleaseObject(m_collisionSpark.gameObject, "Prefab/Effect/E_Spark1");
        }

    }

    protected override void OnLoadingCompleteImpl()
    {
        InitGameObject();
    }

    void InitGameObject()
    {
        // Finds the stand by the "basketStand" tag. If none exists, gameObject and basketAnim stay
        // null.
        gameObject = GameObject.FindGameObjectWithTag("basketStand");
        if(gameObject != null)
        {
            this.basketAnim = gameObject.GetComponent<Animation>();
        } 
    }
}
