using System;
using UnityEngine;

/// <summary>
/// Ends an effect after its life time: it goes back to the match view's pool (under its name, the
/// pool path) when it came from one, else it is destroyed; onFinish is told first. An effect of a
/// skill knows its skill effect and the ball it was made for.
/// </summary>
public class UEffectSelfDestroy : MonoBehaviour
{
    public float lifeTime = 1f;
    public MatchView matchView;
    public bool ReleaseToPool;
    public UBasketball m_ballDetecting;
    public SkillEffect skillEffect;
    public Action<GameObject> onFinish;

    private float m_time;

    void OnEnable()
    {
        m_time = 0f;
    }

    void Update()
    {
        m_time += Time.deltaTime;
        if (m_time < lifeTime)
        {
            return;
        }
        if (onFinish != null)
        {
            onFinish(gameObject);
        }
        if (matchView != null)
        {
            matchView.ReleaseObject(gameObject, gameObject.name);
        }
        else if (ReleaseToPool)
        {
            ObjectPoolManager.Instance.Release(gameObject, gameObject.name, ObjectPoolManager.PoolLifeTime.Free);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
