// Stand-in for Entitas's IContext (namespace Entitas); not the library.
namespace Entitas
{
    public interface IContext<TEntity> where TEntity : Entity
    {
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
    }
}
