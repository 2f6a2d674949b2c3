using Entitas;
[Game]
public class HealthPropSkillComponent : IComponent
{
    /// <summary>
    /// Heal pickup: health to add once.
    /// </summary>
    public float addHealth;
    public bool isOn;
}
