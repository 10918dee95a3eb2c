/*
 * Creates effect instances from prefabs and destroys them on request. A prefab is either loaded by
 * name from the Prefabs_Effects resource folder through ResourceLoadManager or passed in directly,
 * and the new instance is parented under a given transform. Each overload instantiates, reparents,
 * then sets local position, rotation and unit scale, so placement is always relative to the
 * parent.
 */
using UnityEngine;

public class SpecialEffectManager : Singleton<SpecialEffectManager>
{
	    /// <summary>
    /// 显示特效
    /// effectname 特效prefab名
    /// effectposition 特效位置
    /// effectrotation 特效方向
    /// effectparent 特效的父亲
    /// </summary>
    public GameObject ShowSpecialEffect(string effectname, Vector3 effectposition, Quaternion effectrotation, Transform effectparent )
    {
        //显示GameObject便携特效
        //先加载资源
        GameObject effectobject = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/"+effectname) as GameObject;
        //实例化
        GameObject effect = GameObject.Instantiate(effectobject) as GameObject;
        //属性化
        effect.transform.parent = effectparent;
        // Assigning transform.parent keeps the world pose, so these local values are set
        // afterwards to place the effect relative to the parent instead.
        effect.transform.localPosition = effectposition;
        effect.transform.localRotation = effectrotation;
        // Reparenting adjusts local scale to keep the world scale; forcing Vector3.one makes the
        // effect take on the parent's scale instead.
        effect.transform.localScale = Vector3.one;
        return effect;
    }

    public GameObject ShowSpecialEffect(string effectname, Transform effectparent)
    {
        //显示GameObject便携特效
        //先加载资源
        GameObject effectobject = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/" + effectname) as GameObject;
        //实例化
        GameObject effect = GameObject.Instantiate(effectobject) as GameObject;
        //属性化
        effect.transform.parent = effectparent;
        // Places the effect exactly at the parent's origin, with the parent's orientation.
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localRotation = Quaternion.identity;
        effect.transform.localScale = Vector3.one;
        return effect;
    }

    public GameObject ShowSpecialEffect(GameObject effectPrefab, Vector3 effectposition, Quaternion effectrotation, Transform effectparent)
    {
        //显示GameObject便携特效
        //实例化
        GameObject effect = GameObject.Instantiate(effectPrefab) as GameObject;
        //属性化
        effect.transform.parent = effectparent;
        effect.transform.localPosition = effectposition;
        effect.transform.localRotation = effectrotation;
        effect.transform.localScale = Vector3.one;
        return effect;
    }

    public GameObject ShowSpecialEffect(GameObject effectPrefab, Transform effectparent)
    {
        //实例化
        GameObject effect = GameObject.Instantiate(effectPrefab) as GameObject;
        //属性化
        effect.transform.parent = effectparent;
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localRotation = Quaternion.identity;
        effect.transform.localScale = Vector3.one;
        return effect;
    }

    /// <summary>
    /// 关闭一个特效
    /// </summary>
    public void CloseSpecialEffect(GameObject effect)
    {
        // Unity destroys the object at the end of the current frame, not at once.
        GameObject.Destroy(effect);
    }
}
