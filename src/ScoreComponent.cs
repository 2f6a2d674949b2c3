using Entitas;
/// <summary>
/// 战斗积分
/// </summary>
[Game]
public class ScoreComponent : IComponent
{
    /// <summary>
    /// Battle score kept on the entity.
    /// </summary>
    public int score;
}
