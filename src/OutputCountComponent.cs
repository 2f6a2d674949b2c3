using Entitas;
[Game]
public class OutputCountComponent : IComponent
{
    /// <summary>
    /// Damage this tank has dealt in the battle.
    /// </summary>
    public float value;
}
