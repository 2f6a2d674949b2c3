using Entitas;
using Entitas.CodeGeneration.Attributes;
/// <summary>
/// Set when it is time for the AI tanks to gain exp; cleared once they have it.
/// </summary>
[Game, Unique]
public class AddAIExpComponent : IComponent { }
