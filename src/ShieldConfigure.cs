using System;

/// <summary>
/// Shield skill per level: cooldown and duration in seconds, damage factor.
/// </summary>
[Serializable]
public class ShieldConfigure
{
    public string level;
    public string cd;
    public string time;
    public string value;
}
