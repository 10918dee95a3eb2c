/*
 * Spawns pooled visual objects for a skill effect and passes each one to the SkillEffect through
 * AddEffect. The base class fetches and prepares one pooled instance named after the effect
 * resource. Each subclass decides how many to create and how to place them: one per tag point, one
 * at a transform, or one tied to the match's ball.
 */
using UnityEngine;

using GpbHelper;
using DG.Tweening;


public class SkillEffectGenerator
{
    /// <summary>
    /// The base returns false, meaning nothing was generated, while every subclass shown returns
    /// true.
    /// </summary>
    public virtual bool Generate(PlayerView playerView, Transform tr, SkillEffect effect)
    {
        return false;
    }
      
    protected GameObject _CreateEffect(SkillEffect effect)
    {        
        string name        = string.Format("prefab/effect/{0}", effect.data.effectRes);
        GameObject result = ObjectPoolManager.Instance.TryGetObject(name, ObjectPoolManager.PoolLifeTime.Free, 1, false);
        result.name = name;
        UEffectSelfDestroy selfDestr = result.GetComponent<UEffectSelfDestroy>();
        if (selfDestr == null)
        {
            selfDestr = result.AddComponent<UEffectSelfDestroy>();            
        }
        // The component is added when the pooled object lacks one, so ReleaseToPool is set on
        // every object returned here.
        selfDestr.ReleaseToPool = true;
        return result;
    }
}

public class SEBoneGenerator : SkillEffectGenerator
{
    public override bool Generate(PlayerView playerView, Transform tr, SkillEffect effect)
    {                            
        // Creates one object per tag point, and every object gets the same tr. With zero tag
        // points nothing is created, but the method still returns true.
        for (int idx = 0; idx != effect.data.tagPoints.Count;++ idx)
        {
            GameObject obj = _CreateEffect(effect);            
			// Only a non-zero moveWithTagPoint moves the object to tr and faces it toward the
			// basket; otherwise it keeps the transform it came out of the pool with.
			if (effect.data.moveWithTagPoint != 0)
            {
                obj.transform.position   = tr.position;
				obj.transform.forward    = playerView.player.dirToBasket;
            }
            if (!obj.activeInHierarchy)
            {
                obj.SetActive(true);
            }
			
            effect.AddEffect(obj, tr);
        }
        
        return true;
    }
}


public class SEBasketGenerator : SkillEffectGenerator
{
    public override bool Generate(PlayerView playerView, Transform tr, SkillEffect effect)
    {
		Transform ballRoot = GameUtils.FindChildRecursive (tr, "ballRoot");
        GameObject obj = _CreateEffect(effect);
		if(effect.data.moveWithTagPoint!=0) {
			obj.transform.rotation  = tr.rotation;
		}
        if (!obj.activeInHierarchy)
        {
            obj.SetActive(true);
        }

        effect.AddEffect(obj, tr);
        return true;
    }
}


public class SEBallGenerator : SkillEffectGenerator
{
    public override bool Generate(PlayerView playerView, Transform tr, SkillEffect effect)
    {
        GameObject obj = _CreateEffect(effect);
        obj.transform.position = tr.position;

        if (!obj.activeInHierarchy)
        {
            obj.SetActive(true);
        }

        // This relies on _CreateEffect having ensured the component exists, then gives it the
        // current match's ball and this effect.
        UEffectSelfDestroy selfDest = obj.GetComponent<UEffectSelfDestroy>();
        selfDest.m_ballDetecting = GameSystem.Instance.mClient.mCurMatch.mCurScene.mBall;
        selfDest.skillEffect = effect;

        effect.AddEffect(obj, tr);

        return true;
    }
}
