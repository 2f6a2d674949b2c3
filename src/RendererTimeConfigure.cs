using System;

/// <summary>
/// Seconds an attacker in grass stays drawn.
/// </summary>
[Serializable]
public class RendererTimeConfigure
{
    public string id;
    public string time;
}
