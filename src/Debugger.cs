/// <summary>
/// The game's debug helper; only what the files in the build call. A plain class, so that Singleton&lt;Debugger&gt;
/// can make one.
/// </summary>
public class Debugger
{
    // Debug switches: the match clock runs, and defenders act.
    public bool m_bEnableTiming = true;
    public bool m_bEnableDefenderAction = true;
    // Collects the match's debug messages (shot rates and such) for a debug panel.
    public Steamer m_steamer = new Steamer();

    public class Steamer
    {
        public System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();

        public void AppendMessage(string format, params object[] args)
        {
            messages.Add(string.Format(format, args));
            if (messages.Count > 100)
            {
                messages.RemoveAt(0);
            }
        }
    }

    // A new match starts with the switches on and no messages.
    public void Reset()
    {
        m_bEnableTiming = true;
        m_bEnableDefenderAction = true;
        m_steamer.messages.Clear();
    }

    // Marks a point in the scene for debugging; there is no debug drawing outside the editor.
    public void DrawSphere(string name, IM.Vector3 pos, UnityEngine.Color color, float radius)
    {
    }

    public static void Log(string message)
    {
        UnityEngine.Debug.Log(message);
    }

    public static void LogWarning(string format, params object[] args)
    {
        UnityEngine.Debug.LogWarningFormat(format, args);
    }
}
