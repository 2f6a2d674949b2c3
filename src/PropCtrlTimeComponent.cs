/*
 * Game-context component storing an integer cd value.
 */
using Entitas;
[Game]
public class PropCtrlTimeComponent : IComponent
{
    public int cd;
}
