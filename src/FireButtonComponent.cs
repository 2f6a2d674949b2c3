/*
 * Empty flag component, kept as a single instance in the Input context by its attributes.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


[Input,Unique]
public class FireButtonComponent : IComponent
{

}
