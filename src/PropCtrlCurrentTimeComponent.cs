/*
 * Game-context component storing an integer cd value.
 */
using Entitas;
[Game]
public class PropCtrlCurrentTimeComponent : IComponent
{
    public int cd;
}
