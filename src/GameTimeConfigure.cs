using System;

/// <summary>
/// Battle length in seconds.
/// </summary>
[Serializable]
public class GameTimeConfigure
{
    public string id;
    public string time;
}
