/*
 * Game-context component with a single boolean elastic flag.
 */
using Entitas;
[Game]
public class ElasticComponent : IComponent
{
    public bool elastic;
}
