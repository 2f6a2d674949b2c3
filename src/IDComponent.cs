/*
 * Integer ID used to match tanks, attackers and the props they spawn.
 */
using Entitas;
[Game]
public class IDComponent : IComponent
{
    public int ID;
}
