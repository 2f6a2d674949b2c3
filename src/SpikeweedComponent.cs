using Entitas;
/// <summary>
/// Marks a map patch as spikeweed, which hurts tanks standing in it.
/// </summary>
[Game]
public class SpikeweedComponent : IComponent { }
