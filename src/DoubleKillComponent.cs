using Entitas;
/// <summary>
/// A tank's last kill: its Score after that kill, when it was made (Time.time) and how many kills
/// in a row came close together.
/// </summary>
[Game]
public class DoubleKillComponent : IComponent
{
    public int score;
    public float time;
    public int count;
}
