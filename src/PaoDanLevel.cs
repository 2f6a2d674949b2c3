/// <summary>
/// Upgrade level of the cannon shell.
/// </summary>
public enum PaoDanLevel
{
    Level1,
    Level2,
    Level3
}
