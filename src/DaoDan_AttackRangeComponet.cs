/*
 * Game-context component holding one float value.
 */
using Entitas;
[Game]
public class DaoDan_AttackRangeComponet : IComponent
{
    public float value;
}
