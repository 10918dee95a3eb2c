/*
 * Groups one loading entry's data; transform forwards to item's transform.
 */
using UnityEngine;

public class LoadingItem
{
	public int index;
	public uint percentage;
	public ChallengeLoadingItem item;
	public Player player;

	public Transform transform{
		get{return item.transform;}
	}
}
