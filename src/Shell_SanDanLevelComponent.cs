/*
 * Game-context component storing a level of type SanDanLevel.
 */
using Entitas;
[Game]
public class Shell_SanDanLevelComponent : IComponent
{
    public SanDanLevel level;
}
