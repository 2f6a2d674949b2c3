/// <summary>
/// Upgrade level of the shotgun shell.
/// </summary>
public enum SanDanLevel
{
    Level1,
    Level2,
    Level3
}
