// Stand-in for Entitas's ICleanupSystem (namespace Entitas); not the library.
namespace Entitas
{
    public interface ICleanupSystem : ISystem
    {
        void Cleanup();
    }
}
