/// <summary>
/// What a multiplier card multiplies.
/// </summary>
public enum BufferType
{
    exp,
    coin,
    gem
}
