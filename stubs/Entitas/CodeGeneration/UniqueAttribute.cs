// Stand-in for Entitas's UniqueAttribute (namespace Entitas.CodeGeneration.Attributes); not the library.
using System;

namespace Entitas.CodeGeneration.Attributes
{
    /// <summary>
    /// At most one entity of the context holds the component; the generator adds context-level
    /// accessors.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UniqueAttribute : Attribute
    {
    }
}
