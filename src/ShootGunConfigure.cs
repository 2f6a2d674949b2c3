using System;

/// <summary>
/// Share of a tank a SanDan blast must cover to hit it.
/// </summary>
[Serializable]
public class ShootGunConfigure
{
    public string id;
    public string HurtPercent;
}
