using System;

/// <summary>
/// A head skin and its starting state ("0" = false).
/// </summary>
[Serializable]
public class LevelSkinConfigure
{
    public string skinID;
    public string state;
}
