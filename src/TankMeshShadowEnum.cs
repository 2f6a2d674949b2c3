/// <summary>
/// Tank shadow quality setting.
/// </summary>
public enum TankMeshShadowEnum
{
    low,
    high
}
