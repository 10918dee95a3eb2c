/*
 * Plays a staged reveal over a row of slots: after a delay it flies a cloned glow effect into each
 * slot that has a child, one at a time, alongside two delayed sounds. Awake counts the filled
 * slots and starts the coroutines on the EngineFramework singleton rather than on this component.
 * PlayFlyEffect advances curIndexNode, reports progress through OnFlyOver and schedules itself
 * again, while a click on the object jumps curIndexNode to the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class GoodsLotteryPopupEffect : MonoBehaviour
{
    [SerializeField]  private List<Transform> nodes;

    [SerializeField]
    private GameObject blueEffect;
    [SerializeField] 
    private GameObject yellowEffect;
    /// <summary>
    /// Number of entries in nodes that have at least one child; the flight sequence runs at most
    /// this many times.
    /// </summary>
    private int validNodeCount = 0;

    /// <summary>
    /// Count of flights started so far, from 0 up to validNodeCount; a click sets it straight to
    /// validNodeCount to skip the rest.
    /// </summary>
    private int curIndexNode = 0;

    [SerializeField]
    private float playTime = 3.0f;
    [SerializeField]
    private float flyTime = 0.1f;
    /// <summary>
    /// Called with the flight count after each flight ends, and with validNodeCount when a flight
    /// step finds the sequence already complete.
    /// </summary>
    public Action<int> OnFlyOver;
    void Awake()
    {
        // Both effects stay hidden as templates that are cloned per flight; yellowEffect's
        // position is also where the first flight starts.
        blueEffect.SetActive(false);
        yellowEffect.SetActive(false);

        for (int index = 0; index < nodes.Count; index++)
        {
            if (nodes[index].transform.childCount > 0)
            {
                validNodeCount++;
            }
        }

        if (validNodeCount > 0)
        {
            // With no filled slot nothing plays; otherwise sounds fire at 1s and 2s, and the first
            // flight follows after playTime (3s by default).
            MonoSingleton<EngineFramework>.Instance.StartCoroutine(PlayerSound("Misc/3point_01", 1.0f));
            MonoSingleton<EngineFramework>.Instance.StartCoroutine(PlayerSound("Misc/net_01", 2.0f));
            MonoSingleton<EngineFramework>.Instance.StartCoroutine(PlayFlyEffect(playTime));
        }
        UIEventListener.Get(gameObject).onClick += OnClickCallBack;
    }

    IEnumerator PlayerSound(string clip, float time)
    {

        yield return new WaitForSeconds(time);
        AudioClip starAuidoClip = Singleton<AudioManager>.Instance.GetClip(clip, ResourceTag.RESIDENT);
        if (starAuidoClip != null)
        {
            Singleton<AudioManager>.Instance.PlaySound(starAuidoClip, 1u, false, 1f, 1f, false);
        }
    }
    IEnumerator PlayFlyEffect(float time)
    {
        yield return new WaitForSeconds(time);
        // Reached after a click skip: listeners get validNodeCount and the chain stops without
        // another flight.
        if (curIndexNode == validNodeCount)
        {
            if (OnFlyOver != null)
            {
                OnFlyOver(curIndexNode);
            }
            yield break;
        }

        Transform node = null;
        if (curIndexNode < validNodeCount)
            curIndexNode++;
        else
            curIndexNode = validNodeCount;

        // With a single node, the effect starts at yellowEffect's position and lands on nodes[0].
        // Otherwise flight k, counted from 1, lands on nodes[k-1]; the first starts at yellowEffect's
        // position and later ones start at nodes[k-2].
        if (validNodeCount == 1)
        {
            node = nodes[0].transform.GetChild(0);
        }
        else
        {
            node = nodes[curIndexNode - 1].transform.GetChild(0);
        }

        // A slot whose first child is named "s" gets the yellow clone, and any other name gets the
        // blue one.
        bool rare = (node.name == "s");
        GameObject effect =null;
        if (!rare)
        {
             effect = Instantiate(blueEffect) as GameObject;
        }
        else
        {
             effect = Instantiate(yellowEffect) as GameObject;
        }
       

        // The clone is parented under the slot itself, so tweening its local position to zero
        // lands it on the slot.
        effect.transform.SetParent(node.parent);
        effect.transform.localScale = Vector3.one;
        effect.transform.position = yellowEffect.transform.position;
        
        TweenPosition tween = effect.GetComponent<TweenPosition>();
        tween.duration = flyTime;
        if (validNodeCount == 1 || curIndexNode == 1)
        {
            tween.from = effect.transform.localPosition;
        }
        else 
        {    
            // For example, the second flight (curIndexNode 2) starts from nodes[0].
            effect.transform.position = nodes[curIndexNode-2].transform.position;
            tween.from = effect.transform.localPosition;
        }
        tween.to = Vector3.zero;
        tween.gameObject.SetActive(true);
        tween.ResetToBeginning();
        tween.PlayForward();

        // The Guangtuan glow shows while the effect flies; after flyTime it hides and the
        // End_yanwu smoke shows instead.
        ShowEffect(tween, true);

        yield return new WaitForSeconds(flyTime);
        ShowEffect(tween, false);

        if (OnFlyOver != null)
        {
            OnFlyOver(curIndexNode);
        }
        // With 3 filled slots, flights start after playTime and then 0.2s after each one ends, and
        // OnFlyOver receives 1, 2, then 3.
        if (curIndexNode < validNodeCount)
        {
            MonoSingleton<EngineFramework>.Instance.StartCoroutine(PlayFlyEffect(0.2f));
        }
    }

    private void ShowEffect(TweenPosition effect, bool fly)
    {
        if (effect != null)
        {
            Transform guangtuan = effect.transform.FindChild("Guangtuan");
            if (guangtuan != null)
            {
                guangtuan.gameObject.SetActive(fly);
            }

            Transform yanwu = effect.transform.FindChild("End_yanwu");
            if (yanwu != null)
            {
                yanwu.gameObject.SetActive(!fly);
            }
        }
    }
    public void OnClickCallBack(GameObject obj)
    {
        // The next scheduled PlayFlyEffect then reports validNodeCount and stops; a flight already
        // in the air still finishes but schedules no further flight.
        curIndexNode = validNodeCount;
    }
}
