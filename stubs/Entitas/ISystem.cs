// Stand-in for Entitas's ISystem (namespace Entitas); not the library.
namespace Entitas
{
    /// <summary>
    /// Base of every system a Systems list runs.
    /// </summary>
    public interface ISystem
    {
    }
}
