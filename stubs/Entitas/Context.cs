// Stand-in for Entitas's Context (namespace Entitas); not the library.
using System.Collections.Generic;

namespace Entitas
{
    /// <summary>
    /// Owns entities and keeps every group up to date as their components change.
    /// </summary>
    public class Context<TEntity> : IContext<TEntity> where TEntity : Entity, new()
    {
        readonly int totalComponents;
        readonly List<TEntity> entities = new List<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();

        public Context(int totalComponents)
        {
            this.totalComponents = totalComponents;
        }

        /// <summary>
        /// Always a new entity here; Entitas reuses destroyed entities from a pool.
        /// </summary>
        public TEntity CreateEntity()
        {
            var entity = new TEntity();
            entity.Initialize(totalComponents,
                (e, index, replaced) =>
                {
                    // Every group sees every change; Entitas updates only groups using that index.
                    foreach (var group in new List<Group<TEntity>>(groups.Values))
                        group.HandleEntity((TEntity)e, index, replaced);
                },
                e => entities.Remove((TEntity)e));
            entities.Add(entity);
            return entity;
        }

        public TEntity[] GetEntities()
        {
            return entities.ToArray();
        }

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher)
        {
            if (!groups.TryGetValue(matcher, out var group))
            {
                group = new Group<TEntity>(matcher);
                foreach (var entity in entities)
                    group.HandleEntity(entity, -1, false);
                groups.Add(matcher, group);
            }
            return group;
        }
    }
}
