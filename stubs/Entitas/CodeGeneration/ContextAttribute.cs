// Stand-in for Entitas's ContextAttribute (namespace Entitas.CodeGeneration.Attributes); not the library.
using System;

namespace Entitas.CodeGeneration.Attributes
{
    /// <summary>
    /// Names the context a component belongs to; the generator writes one subclass per context.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ContextAttribute : Attribute
    {
        public ContextAttribute(string contextName)
        {
        }
    }
}
