using System;

/// <summary>
/// Speed-up skill per level: cooldown and duration in seconds, speed added.
/// </summary>
[Serializable]
public class SpeedUpConfigure
{
    public string level;
    public string cd;
    public string time;
    public string addSpeed;
}
