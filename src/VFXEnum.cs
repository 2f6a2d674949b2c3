/// <summary>
/// Effects quality setting.
/// </summary>
public enum VFXEnum
{
    low,
    medium,
    high
}
