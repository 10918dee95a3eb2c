// Stand-in for the app store's in-app purchase: there is no store and no money here, so every purchase answers
// unpaid. Only a test's own call (AnswerPaid, kept out of Lua) makes it answer otherwise; no key, date or setting does.
using System;
using UnityEngine;

public static class AppStore
{
    static bool answerPaid;

    [NoToLua]
    public static void AnswerPaid(bool paid) { answerPaid = paid; }

    // The answer comes at once: paid or not, with the store's message.
    public static void Purchase(string productId, Action<bool, string> onResult)
    {
        Debug.LogFormat("app store: purchase of {0} asked", productId);
        onResult(answerPaid, answerPaid ? "paid" : "unpaid: no store to pay in");
    }
}
