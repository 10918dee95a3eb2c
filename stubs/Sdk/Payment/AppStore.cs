// Stand-in for the app store's in-app purchase: there is no store and no money here, so every purchase answers
// unpaid; no key, date or setting makes it answer otherwise.
using System;
using UnityEngine;

public static class AppStore
{
    // The answer comes at once, with the store's message.
    public static void Purchase(string productId, Action<bool, string> onResult)
    {
        Debug.LogFormat("app store: purchase of {0} asked", productId);
        onResult(false, "unpaid: no store to pay in");
    }
}
