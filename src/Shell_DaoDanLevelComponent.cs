/*
 * Game-context component storing a level of type DaoDanLevel.
 */
using Entitas;
[Game]
public class Shell_DaoDanLevelComponent : IComponent
{
    public DaoDanLevel level;
}
