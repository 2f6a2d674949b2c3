/*
 * Game-context component storing an integer experience amount.
 */
using Entitas;
[Game]
public class ExpComponent : IComponent
{
    public int Exp;
}
