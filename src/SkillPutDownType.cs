/// <summary>
/// State of the skill button; Up is its release, which uses the skill.
/// </summary>
public enum SkillPutDownType
{
    None,
    Down,
    Up
}
