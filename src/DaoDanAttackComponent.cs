/*
 * Game-context component holding one float value.
 */
using Entitas;
[Game]
public class DaoDanAttackComponent : IComponent
{
    public float value;
}
