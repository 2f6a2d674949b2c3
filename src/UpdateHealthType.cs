/// <summary>
/// Where a health change comes from; attackByOtherEnd is a hit the thorns have already handled.
/// </summary>
public enum UpdateHealthType
{
    attackByOther,
    attackByOtherEnd,
    attackByBrambles,
    healthPropModle
}
