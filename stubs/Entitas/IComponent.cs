// Stand-in for Entitas's IComponent (namespace Entitas); not the library.
namespace Entitas
{
    /// <summary>
    /// Marks a class as a component; the code generator writes the entity API for it.
    /// </summary>
    public interface IComponent
    {
    }
}
