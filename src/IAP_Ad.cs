using Stores;

/// <summary>
/// Buys the remove-ads product from the store.
/// </summary>
public static class IAP_Ad
{
    /// <summary>
    /// Only a paid purchase raises eventRemoveAd.
    /// </summary>
    public static void RequestBuy(string productId)
    {
        Store.Purchase(productId, paid =>
        {
            if (paid)
                GameEvent.eventRemoveAd.Invoke();
        });
    }
}
