/// <summary>
/// One pending health change: negative for damage, positive for healing.
/// </summary>
public class UpdateHealthObject
{
    public int attackID;
    public UpdateHealthType updateType;
    public float health;
}
