// Stand-in for the engine's console log, the game's debug helper and the client namespace that the linked client files (Pack, KcpSharp) name.
namespace UnityEngine
{
    static class Debug
    {
        public static void LogError(object message)
        {
            System.Console.WriteLine("Error: " + message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            System.Console.WriteLine(format, args);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            System.Console.WriteLine("Error: " + format, args);
        }
    }
}

static class Debugger
{
    public static void LogWarning(string format, params object[] args)
    {
        System.Console.WriteLine(format, args);
    }
}

namespace ClientGame
{
}
