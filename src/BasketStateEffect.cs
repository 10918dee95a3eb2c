/*
 * Holds a basket state, an effect object and its path string, all set by the constructor.
 */
using UnityEngine;

public class BasketStateEffect
{
	public BasketState targetState;
	public GameObject m_goEffect = null;
	public string m_strEffect = null;

	public BasketStateEffect(BasketState bs, GameObject resEffect, string vPath)
	{
		targetState = bs;
		m_goEffect = resEffect;
		m_strEffect = vPath;
	}

}
