using System;

/// <summary>
/// Shares of a tank a DaoDan blast must cover for full (l) and reduced (s) damage.
/// </summary>
[Serializable]
public class MissileConfigure
{
    public string id;
    public string lHurtPrecent;
    public string sHurtPercent;
}
