using Entitas;
[Game]
public class BattlePetrifactionComponent : IComponent
{
    /// <summary>
    /// Frames left before a petrified tank can move again.
    /// </summary>
    public int holdOnTime;
}
