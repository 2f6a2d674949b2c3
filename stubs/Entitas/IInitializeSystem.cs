// Stand-in for Entitas's IInitializeSystem (namespace Entitas); not the library.
namespace Entitas
{
    public interface IInitializeSystem : ISystem
    {
        void Initialize();
    }
}
