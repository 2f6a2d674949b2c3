// Stand-in for Entitas's IExecuteSystem (namespace Entitas); not the library.
namespace Entitas
{
    public interface IExecuteSystem : ISystem
    {
        void Execute();
    }
}
