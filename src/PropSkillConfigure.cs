using System;

/// <summary>
/// A pickup's values: times in seconds, amount, thorns factors X and Z, mine count, damage, radius.
/// </summary>
[Serializable]
public class PropSkillConfigure
{
    public string name;
    public string holdOnTime;
    public string value;
    public string X;
    public string Z;
    public string count;
    public string hurt;
    public string r;
}
