/// <summary>
/// Upgrade level of the missile.
/// </summary>
public enum DaoDanLevel
{
    Level1,
    Level2,
    Level3
}
