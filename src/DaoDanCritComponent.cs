/*
 * Game-context component holding one float value.
 */
using Entitas;
[Game]
public class DaoDanCritComponent : IComponent
{
    public float value;
}
