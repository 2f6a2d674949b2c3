using Entitas;
using Entitas.CodeGeneration.Attributes;
/// <summary>
/// Set once the battle's time is up.
/// </summary>
[Game, Unique]
public class GameOverComponent : IComponent { }
