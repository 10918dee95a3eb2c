// Stand-in for the engine's console log and the client namespace that the linked client files (Pack) name.
namespace UnityEngine
{
    static class Debug
    {
        public static void LogError(object message)
        {
            System.Console.WriteLine("Error: " + message);
        }
    }
}

namespace ClientGame
{
}
