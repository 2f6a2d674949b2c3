using System;

/// <summary>
/// Share of a tank a PaoDan blast must cover to hit it.
/// </summary>
[Serializable]
public class ShellConfigure
{
    public string id;
    public string HurtPercent;
}
