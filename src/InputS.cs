/*
 * Empty flag component, held once at most in the Input context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

using UnityEngine;

[Input,Unique]
public class InputS:IComponent
{

}
