using System;

/// <summary>
/// Seconds before a new lock target takes over.
/// </summary>
[Serializable]
public class LockCDConfigure
{
    public string id;
    public string lockCD;
}
