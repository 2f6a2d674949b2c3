using UniRx;

/// <summary>
/// A skill's saved level, starting at 1.
/// </summary>
public class SkillData
{
    public SkillTypeEnum SkillType;
    public ReactiveProperty<int> SkillLevel;

    public SkillData(SkillTypeEnum skillType)
    {
        SkillType = skillType;
        SkillLevel = new ReactiveProperty<int>(TjTools.Instance.LoadES2<int>("SkillLevel" + skillType, 1));
    }

    /// <summary>
    /// Raises the level by one and saves it.
    /// </summary>
    public void UpGradeLevel()
    {
        SkillLevel.Value++;
        ES2.Save(SkillLevel.Value, "SkillLevel" + SkillType);
    }
}
