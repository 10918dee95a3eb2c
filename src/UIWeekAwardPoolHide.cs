/*
 * Calls a Lua OnHide function when a touch ends outside the child widget named Widget.
 */
using UnityEngine;
using LuaInterface;

//个人奖池，点击空白区域时隐藏
public class UIWeekAwardPoolHide : MonoBehaviour {
    public LuaComponent lua;
    private UIWidget widget;
	// Use this for initialization
	void Start () {
        lua = transform.GetComponent<LuaComponent>();
        widget = transform.Find("Widget").GetComponent<UIWidget>();
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.touchCount > 0)
        {
            // Only the first touch is checked, and only in the frame where its phase is Ended.
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                TouchInUI( Input.GetTouch(0).position);
            }
        }
	}

    private void TouchInUI(Vector3 pos)
    {
        Vector3 a = UICamera.mainCamera.WorldToScreenPoint(widget.transform.position);

        // Half width and height use integer division around the projected widget centre; a point
        // exactly on an edge counts as inside.
        if (pos.x <  a.x - widget.width / 2 || pos.x >  a.x + widget.width / 2 ||
            pos.y <  a.y - widget.height / 2 || pos.y >  a.y + widget.height / 2)
        {
            HideFunc();
        }
    }

    private void HideFunc()
    {
        LuaFunction onHide = lua.table["OnHide"] as LuaFunction;
        onHide.Call(lua.table);
    }
}
