// Stand-in for Entitas's IAllOfMatcher (namespace Entitas); not the library.
namespace Entitas
{
    public interface IAllOfMatcher<TEntity> : IMatcher<TEntity> where TEntity : Entity
    {
        IMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }
}
