// Stand-in for the billing service behind the game's IAP_Ad; not a real store.
using System;
using System.Collections.Generic;

namespace Stores;

/// Records each purchase asked for and answers paid only after a test's SetPaid(true).
public static class Store
{
    static bool paid;
    public static readonly List<string> requests = new();

    internal static void SetPaid(bool value) => paid = value;

    public static void Purchase(string productId, Action<bool> onResult)
    {
        requests.Add(productId);
        onResult(paid);
    }
}
