using System;

/// <summary>
/// Charge skill per level: cooldown and duration in seconds, distance covered.
/// </summary>
[Serializable]
public class ChargeConfigure
{
    public string level;
    public string cd;
    public string time;
    public string distance;
}
