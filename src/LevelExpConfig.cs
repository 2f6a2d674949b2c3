using System;

/// <summary>
/// Exp needed to pass from the previous level to this one.
/// </summary>
[Serializable]
public class LevelExpConfig
{
    public string level;
    public string exp;
}
