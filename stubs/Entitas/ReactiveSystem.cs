// Stand-in for Entitas's ReactiveSystem (namespace Entitas); not the library.
using System.Collections.Generic;

namespace Entitas
{
    /// <summary>
    /// Executes on the entities its trigger collected since its last run that still pass Filter.
    /// </summary>
    public abstract class ReactiveSystem<TEntity> : IExecuteSystem where TEntity : Entity
    {
        readonly ICollector<TEntity> collector;
        readonly List<TEntity> buffer = new List<TEntity>();

        protected ReactiveSystem(IContext<TEntity> context)
        {
            collector = GetTrigger(context);
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);

        protected abstract bool Filter(TEntity entity);

        protected abstract void Execute(List<TEntity> entities);

        public void Execute()
        {
            foreach (var entity in collector.collectedEntities)
            {
                if (entity.isEnabled && Filter(entity))
                    buffer.Add(entity);
            }
            collector.ClearCollectedEntities();
            if (buffer.Count > 0)
            {
                try
                {
                    Execute(buffer);
                }
                finally
                {
                    buffer.Clear();
                }
            }
        }
    }
}
