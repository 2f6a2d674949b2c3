using UnityEngine;

/// <summary>
/// The "not enough" window; lastShown is the currency it was last shown for.
/// </summary>
public static class TokenNotEnoghUICtrl
{
    public static CostType? lastShown;

    public static void TokenNotEnighShowWindow(CostType type)
    {
        lastShown = type;
        Debug.Log("Not enough " + type);
    }
}
