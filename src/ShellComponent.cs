/*
 * Game-context flag component with no fields; Entitas generates a boolean property for it.
 */
using Entitas;
[Game]
public class ShellComponent : IComponent
{
}
