/*
 * Game-context component storing a shell's type as a ShellTypeEnum.
 */
using Entitas;
[Game]
public class ShellTypeComponent : IComponent
{
    public ShellTypeEnum shelltype;
}
