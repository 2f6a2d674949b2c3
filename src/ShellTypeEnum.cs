/// <summary>
/// Kinds of shell a tank fires.
/// </summary>
public enum ShellTypeEnum
{
    none,
    DaoDan,
    PaoDan,
    SanDan
}
