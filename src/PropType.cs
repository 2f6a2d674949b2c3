/// <summary>
/// Kinds of pickups on the map; each name is also its row in the prop skill config.
/// </summary>
public enum PropType
{
    Blood,
    Exp,
    MExp,
    Magnet,
    Health,
    Grass,
    Mine,
    MoreAttack,
    Brambles
}
