/*
 * Runs frame-stepped coroutines on the match clock rather than Unity's. MatchCoroutineCenter keeps
 * a list of enumerators and advances each one once per Update call. A coroutine that yields a
 * nested IEnumerator, such as WaitMatchTime, is held until that nested enumerator's MoveNext
 * returns false.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 比赛协程指令。对于继承自该类的实例，MoveNext方法可以一帧执行一部分，
/// ，直到调用该方法的返回值为false时表示全部流程完全执行完毕。
/// 该类的用法是创建一个继承自该类的子类，重写MoveNext方法，
/// 然后交给MatchCoroutineCenter.StartCoroutine方法执行，参考WaitMatchTime。
/// </summary>
public abstract class MatchCoroutineInstruction: IEnumerator
{
    public abstract bool MoveNext();

    object IEnumerator.Current
    {
        get
        {
            // Current is always null, so a center stepping this instruction never sees it yield
            // anything further.
            return null;
        }
    }

    /// <summary>
    /// Reset leaves elapsed untouched, so a WaitMatchTime instance keeps its accumulated time and
    /// cannot be reused.
    /// </summary>
    void IEnumerator.Reset()
    {
        // Do nothing.
    }
}

/// <summary>
/// 等待一段比赛时间的指令。
/// </summary>
public class WaitMatchTime: MatchCoroutineInstruction
{
    GameMatch match;
    IM.Number duration;
    IM.Number elapsed;

    public WaitMatchTime(GameMatch match, IM.Number seconds)
    {
        this.match = match;
        duration = seconds;
    }

    /// <summary>
    /// 比赛帧执行方法。
    /// </summary>
    /// <returns>返回true表示流程未完全执行完毕，返回false表示已经执行完毕</returns>
    public override bool MoveNext()
    {
        // Time is added before comparing, so the first call already counts a frame: with duration
        // 1 and deltaTime 0.5, the first call reaches 0.5 and returns true, and the second reaches
        // 1 and returns false.
        elapsed += match.deltaTime;

        return (elapsed < duration);
    }
}

/// <summary>
/// 比赛协程管理器。管理比赛中的协程。
/// </summary>
public class MatchCoroutineCenter
{
    struct CoroutineInfo
    {
        public IEnumerator enumerator;
        /// <summary>
        /// Holds the value last yielded by enumerator; while it is an unfinished IEnumerator, it is
        /// stepped in place of enumerator.
        /// </summary>
        public object obj;
    }
    System.Collections.Generic.List<CoroutineInfo> coroutines = new System.Collections.Generic.List<CoroutineInfo>();

    public void StartCoroutine(IEnumerator coroutine)
    {
        coroutines.Add(new CoroutineInfo
            {
                enumerator = coroutine,
                obj = null
            }
        );
    }

    public void Update()
    {
        for(int i = 0; i < coroutines.Count; ++i)
        {
            IEnumerator enumerator = coroutines[i].enumerator;
            object supportObj = coroutines[i].obj;

            // When the nested instruction ends on this call, control falls through and the outer
            // coroutine advances in the same Update.
            if(supportObj is IEnumerator && ((IEnumerator)supportObj).MoveNext())
            {
                continue;
            }
            else
            {
                if(enumerator.MoveNext())
                {
                    object obj = enumerator.Current;
                    // A null yield resumes next Update. Any other non-IEnumerator value is logged
                    // but still stored, and since the check above ignores it, the coroutine also
                    // resumes next Update.
                    if(obj != null && !(obj is IEnumerator))
                    {
                        Debug.LogErrorFormat("Unsupported yield instruction type. Coroutine:{0} Type:{1}", enumerator, obj.GetType());
                    }
                    coroutines[i] = new CoroutineInfo
                    {
                        enumerator = enumerator,
                        obj = enumerator.Current
                    };
                }
                else
                {
                    // Decrementing i keeps the loop on the entry that slid into this slot. Count
                    // is re-read on each pass, so coroutines started during Update also run in the
                    // same pass.
                    coroutines.RemoveAt(i);
                    i--;
                }
            }
        }
    }
}
