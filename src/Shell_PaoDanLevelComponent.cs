/*
 * Game-context component storing a level of type PaoDanLevel.
 */
using Entitas;
[Game]
public class Shell_PaoDanLevelComponent : IComponent
{
    public PaoDanLevel level;
}
