/// <summary>
/// The game's debug helper; only what the files in the build call. A plain class, so that Singleton&lt;Debugger&gt;
/// can make one.
/// </summary>
public class Debugger
{
    public static void LogWarning(string format, params object[] args)
    {
        UnityEngine.Debug.LogWarningFormat(format, args);
    }
}
