/*
 * Integer level component registered in both the Game and Input contexts.
 */
using Entitas;
[Game, Input]
public class LevelComponent : IComponent
{
    public int level;
}
