/// <summary>
/// Steps of the tutorial.
/// </summary>
public enum GuidanceState
{
    OnKillAi
}
