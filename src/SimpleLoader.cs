using UnityEngine;

/// <summary>
/// Loads UI sprites from Resources.
/// </summary>
public static class SimpleLoader
{
    public static Sprite LoadTankIcon(string id)
    {
        return Resources.Load<Sprite>("UI/tank/" + id);
    }
}
