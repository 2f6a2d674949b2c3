// Stand-in for Entitas's Feature (namespace Entitas); not the library.
namespace Entitas
{
    /// <summary>
    /// A named group of systems.
    /// </summary>
    public class Feature : Systems
    {
        public Feature(string name)
        {
        }
    }
}
