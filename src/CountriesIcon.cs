/*
 * Builds a popup that lays out one flag sprite per entry of areadata.countries inside a scrolling
 * grid, moves it to createPos, and destroys itself when the close button is clicked. Awake gathers
 * child references and hooks the close handler, so areadata and createPos must be assigned before
 * Start runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class CountriesIcon : MonoBehaviour {

	private List<UISprite> countriesList;
	private UIScrollView sv;
	private UIGrid grid;
	private UISprite bg;
	private GameObject closeBtn;
	public Vector3 createPos;
	/// <summary>
	/// Start returns early if this is null or holds no countries, leaving the grid empty and the
	/// position unchanged.
	/// </summary>
	public AreaData areadata { private get; set; }

	void Awake()
	{
		bg = this.transform.Find ("Bg").GetComponent<UISprite> ();
		closeBtn = this.transform.Find ("closeBtn").gameObject;
		sv = this.transform.Find("Bg/sv").GetComponent<UIScrollView>();
		grid = this.transform.Find ("Bg/sv/Grid").GetComponent<UIGrid>();
		UIEventListener.Get(closeBtn).onClick = OnClose;
		countriesList = new List<UISprite> ();
	}

	// Use this for initialization
	void Start () {
		if (areadata == null) {
			return;
		}
		if (areadata.countries.Count == 0) {
			return;
		}
		// Putting the scroll view's panel one depth above this object's panel makes the flags draw
		// over the popup.
		sv.panel.depth = this.transform.GetComponent<UIPanel>().depth+1;
		UIAtlas atlas = Singleton<ResourceLoadManager>.Instance.GetAtlas("Atlas/login/CountryFlags");
		for (int i=0; i<areadata.countries.Count; i++) {
			GameObject go = new GameObject();
			UISprite sp = go.AddComponent<UISprite>();
			sp.atlas = atlas;
			// Each country string is used both as the sprite name in the flag atlas and as the
			// object's name.
			sp.spriteName = areadata.countries[i];
			sp.name = areadata.countries[i];
			sp.depth = bg.depth+1;
			grid.AddChild(sp.transform);
			countriesList.Add(sp);
		}
		grid.repositionNow = true;
		this.transform.position = createPos;
		RefreshItem ();
	}

	private void RefreshItem()
	{
		// Scale is reset to 1 before MakePixelPerfect, which then sizes each sprite to its atlas
		// dimensions.
		Vector3 vec = new Vector3 (1f, 1f, 1f);
		for (int i=0; i<this.countriesList.Count; i++) {
			this.countriesList[i].transform.localScale = vec;
			this.countriesList[i].MakePixelPerfect();
		}
	}

	private void OnClose(GameObject go)
	{
		Debug.Log ("关闭界面");
		countriesList.Clear ();
		countriesList = null;
		this.areadata = null;
		// The click handler is detached before the object is destroyed.
		UIEventListener.Get(closeBtn).onClick = null;
		Destroy(this.gameObject);
	}
}
