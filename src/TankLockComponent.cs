/*
 * Field-less flag; when it is set, VelocitySystem also extends TankLockDist.
 */
using Entitas;

[Game]
public class TankLockComponent : IComponent { }
