// Stand-in for the NGUI widget library: widgets, panels, atlases, layout and input components. They hold
// their values and draw nothing; the player's "look" line reads labels' text and sprites' names.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public Color color { get; set; } = Color.white;
    public Pivot pivot { get; set; } = Pivot.Center;
    public int depth { get; set; }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public float aspectRatio = 1f;

    public override float alpha
    {
        get { return color.a; }
        set { Color c = color; c.a = value; color = c; }
    }
    public void SetDimensions(int w, int h) { width = w; height = h; }
}

public abstract class UIBasicSprite : UIWidget { }

public class UISprite : UIBasicSprite
{
    public UIAtlas atlas { get; set; }
    public string spriteName { get; set; }
    // The atlases hold no sprite sizes, so a sprite keeps the size it has.
    public void MakePixelPerfect() { }
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture { get; set; }
}

public class UILabel : UIWidget
{
    string mText = "";
    public string text { get { return mText; } set { mText = value ?? ""; } }
    public Color effectColor { get; set; } = Color.black;
}

public class UIPanel : UIRect
{
    float mAlpha = 1f;
    public int depth { get; set; }
    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    // No clipping: the view is the screen.
    public Vector2 GetViewSize() { return new Vector2(Screen.width, Screen.height); }
}

public class UIAtlas : MonoBehaviour { }
public class UIFont : MonoBehaviour { }

// Nothing is drawn, so the anchor keeps its settings and moves nothing.
public class UIAnchor : MonoBehaviour
{
    public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }
    public Side side = Side.Center;
    public Vector2 relativeOffset = Vector2.zero;
}

public class UICamera : MonoBehaviour
{
    static readonly List<UICamera> list = new List<UICamera>();
    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }
    // The camera of the first enabled UICamera.
    public static Camera mainCamera { get { return list.Count > 0 ? list[0].GetComponent<Camera>() : null; } }
}

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
}

public class UIProgressBar : MonoBehaviour
{
    float mValue = 1f;
    public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UIToggle : MonoBehaviour
{
    public bool value { get; set; }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    void OnClick() { if (enabled) EventDelegate.Execute(onClick); }
}

// Lays its active children out in cells, in their order, row by row (maxPerLine 0: one row).
public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }
    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    bool mReposition;

    // Setting it repositions the grid on its next update.
    public bool repositionNow { get { return mReposition; } set { if (value) { mReposition = true; enabled = true; } } }

    void Start() { Reposition(); enabled = false; }
    void Update() { if (mReposition) Reposition(); enabled = false; }

    public List<Transform> GetChildList()
    {
        List<Transform> children = new List<Transform>();
        foreach (Transform t in transform)
            if (!hideInactive || t.gameObject.activeSelf) children.Add(t);
        return children;
    }
    public Transform GetChild(int index)
    {
        List<Transform> children = GetChildList();
        return index < children.Count ? children[index] : null;
    }
    public void AddChild(Transform trans)
    {
        if (trans == null) return;
        trans.parent = transform;
        Reposition();
    }

    public void Reposition()
    {
        mReposition = false;
        int x = 0, y = 0;
        foreach (Transform t in GetChildList())
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}

// Lays its active children out left to right, wrapping after `columns` (0: one row), each cell as large
// as the child's widget plus padding.
public class UITable : MonoBehaviour
{
    public int columns = 0;
    public Vector2 padding = Vector2.zero;

    public void Reposition()
    {
        float x = 0f, y = 0f, rowHeight = 0f;
        int col = 0;
        foreach (Transform t in transform)
        {
            if (!t.gameObject.activeSelf) continue;
            UIWidget[] w = t.GetComponents<UIWidget>();
            float cw = (w.Length > 0 ? w[0].width : 0) + padding.x * 2f;
            float ch = (w.Length > 0 ? w[0].height : 0) + padding.y * 2f;
            t.localPosition = new Vector3(x + padding.x, -y - padding.y, t.localPosition.z);
            x += cw;
            rowHeight = Mathf.Max(rowHeight, ch);
            if (++col >= columns && columns > 0) { col = 0; x = 0f; y += rowHeight; rowHeight = 0f; }
        }
    }
}
