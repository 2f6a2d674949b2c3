// Stand-in for Entitas's Group (namespace Entitas); not the library.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    /// <summary>
    /// The live set of a context's entities that a matcher accepts.
    /// </summary>
    public class Group<TEntity> : IGroup<TEntity> where TEntity : Entity
    {
        readonly IMatcher<TEntity> matcher;
        readonly List<TEntity> entities = new List<TEntity>();

        public event Action<TEntity> OnEntityAdded;

        public Group(IMatcher<TEntity> matcher)
        {
            this.matcher = matcher;
        }

        public int count
        {
            get { return entities.Count; }
        }

        /// <summary>
        /// A snapshot, so callers may change entities while they walk it.
        /// </summary>
        public TEntity[] GetEntities()
        {
            return entities.ToArray();
        }

        public TEntity GetSingleEntity()
        {
            if (entities.Count > 1)
                throw new InvalidOperationException("More than one entity in a unique group");
            return entities.FirstOrDefault();
        }

        /// <summary>
        /// Called by the context on each component change; a replaced component of the matcher
        /// counts as added again.
        /// </summary>
        public void HandleEntity(TEntity entity, int index, bool replaced)
        {
            bool matches = matcher.Matches(entity);
            bool contains = entities.Contains(entity);
            if (matches && !contains)
            {
                entities.Add(entity);
                OnEntityAdded?.Invoke(entity);
            }
            else if (matches && replaced && matcher.indices.Contains(index))
            {
                OnEntityAdded?.Invoke(entity);
            }
            else if (!matches && contains)
            {
                entities.Remove(entity);
            }
        }
    }
}
