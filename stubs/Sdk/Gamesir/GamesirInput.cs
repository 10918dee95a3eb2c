// Stand-in for the Gamesir gamepad SDK: no gamepad is attached here, so an automatic connection finds none and
// every link (GCM, HID, SPP) stays disconnected.
using UnityEngine;

namespace Gamesir
{
    public class GamesirInput
    {
        static GamesirInput instance;

        public static GamesirInput Instance()
        {
            if (instance == null) instance = new GamesirInput();
            return instance;
        }

        public bool isGCMConnected() { return false; }
        public void AutoConnectToGCM() { Debug.Log("gamesir: no GCM gamepad found"); }
        public void DisConnectGCM() { }
        public void AutoConnectToHID() { Debug.Log("gamesir: no HID gamepad found"); }
        public void DisConnectHID() { }
        public void AutoConnectToSPP() { Debug.Log("gamesir: no SPP gamepad found"); }
        public void DisConnectSpp() { }
    }
}
