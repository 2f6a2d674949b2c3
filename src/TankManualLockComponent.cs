/*
 * Field-less marker component in the game context, holding no data.
 */
using Entitas;

[Game]
public class TankManualLockComponent : IComponent { }
