using System;

/// <summary>
/// A level reward; isShow "0" starts it in state 2.
/// </summary>
[Serializable]
public class LevelRewardConfigure
{
    public string levelId;
    public string isShow;
}
