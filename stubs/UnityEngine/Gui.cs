// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout, GUIStyle): windows run their contents,
// the labels of the frame's OnGUI are kept for the screen ("look"), nothing is drawn and no button is ever pressed.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyle() { }
        public GUIStyle(GUIStyle other)
        {
            normal.textColor = other.normal.textColor;
            alignment = other.alignment;
            fontSize = other.fontSize;
        }
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static GUISkin skin { get; } = new GUISkin();
        public static Color color { get; set; } = Color.white;
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            func(id);
            return clientRect;
        }
        // The labels drawn in this frame's OnGUI calls, each by the object whose script drew it.
        internal static readonly List<KeyValuePair<GameObject, string>> labels = new List<KeyValuePair<GameObject, string>>();
        internal static GameObject drawing;
        public static void Label(Rect position, string text, GUIStyle style) { labels.Add(new KeyValuePair<GameObject, string>(drawing, text)); }
        public static void DragWindow(Rect position) { }
    }

    public static class GUILayout
    {
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text)
        {
            func(id);
            return screenRect;
        }
        public static bool Button(string text) { return false; }
    }
}
