// Plain stand-in for the store's billing service: every purchase comes back unpaid unless a test sets Accept.
using System;
using UnityEngine;

public static class Billing
{
    public static bool Accept;

    static Billing()
    {
        Host.Resetting += () => Accept = false;
    }

    public static void Purchase(string productId, Action<bool> onResult)
    {
        Host.Print("billing", "purchase " + productId + ": " + (Accept ? "paid" : "not paid"));
        if (onResult != null) onResult(Accept);
    }
}
