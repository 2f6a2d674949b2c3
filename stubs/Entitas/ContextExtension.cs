// Stand-in for Entitas's ContextExtension (namespace Entitas); not the library.
namespace Entitas
{
    public static class ContextExtension
    {
        /// <summary>
        /// A collector on "added" for the matcher's group.
        /// </summary>
        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher) where TEntity : Entity
        {
            return new Collector<TEntity>(context.GetGroup(matcher));
        }
    }
}
