using Entitas;
[Game]
public class CurrentHealthComponent : IComponent
{
    /// <summary>
    /// Health the tank has now.
    /// </summary>
    public float currentHealth;
}
