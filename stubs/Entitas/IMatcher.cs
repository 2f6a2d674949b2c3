// Stand-in for Entitas's IMatcher (namespace Entitas); not the library.
namespace Entitas
{
    public interface IMatcher<TEntity> where TEntity : Entity
    {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }
}
