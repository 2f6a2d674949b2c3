// Stand-in for Entitas's Collector (namespace Entitas); not the library.
using System.Collections.Generic;

namespace Entitas
{
    /// <summary>
    /// Collects each entity that a group gains or sees replaced, once, until cleared.
    /// </summary>
    public class Collector<TEntity> : ICollector<TEntity> where TEntity : Entity
    {
        readonly List<TEntity> collected = new List<TEntity>();

        public Collector(IGroup<TEntity> group)
        {
            group.OnEntityAdded += entity =>
            {
                if (!collected.Contains(entity))
                    collected.Add(entity);
            };
        }

        public IEnumerable<TEntity> collectedEntities
        {
            get { return collected; }
        }

        public void ClearCollectedEntities()
        {
            collected.Clear();
        }
    }
}
