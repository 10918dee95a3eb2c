/*
 * Sums Stopwatch ticks per name. Begin pushes a name with the current timestamp, and End pops the
 * latest one and adds the elapsed ticks to its total, so calls must pair in nested order.
 */
using System.Collections.Generic;
using System.Diagnostics;

// Times named parts of the code, nested; the totals are kept by name.
public static class ProfileTool
{
    static Stack<KeyValuePair<string, long>> s_open = new Stack<KeyValuePair<string, long>>();
    public static Dictionary<string, long> totals = new Dictionary<string, long>();

    public static void Begin(string name)
    {
        s_open.Push(new KeyValuePair<string, long>(name, Stopwatch.GetTimestamp()));
    }

    public static void End()
    {
        // An End with no open Begin is ignored.
        if (s_open.Count == 0)
        {
            return;
        }
        var open = s_open.Pop();
        long spent = Stopwatch.GetTimestamp() - open.Value;
        long total;
        // A name not yet timed leaves total at 0.
        totals.TryGetValue(open.Key, out total);
        totals[open.Key] = total + spent;
    }
}
