/// <summary>
/// Active skills a tank can carry.
/// </summary>
public enum SkillTypeEnum
{
    SpeedUp,
    Shield,
    Charge,
    xuliFire
}
