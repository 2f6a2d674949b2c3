using System;

/// <summary>
/// Reload time of an empty bag, in seconds.
/// </summary>
[Serializable]
public class ReLoadConfigure
{
    public string id;
    public string time;
}
