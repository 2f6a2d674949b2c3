/*
 * Field-less marker that selects tank entities in matchers alongside other components.
 */
using Entitas;
[Game]
public class TankComponent : IComponent { }
