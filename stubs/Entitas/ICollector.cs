// Stand-in for Entitas's ICollector (namespace Entitas); not the library.
using System.Collections.Generic;

namespace Entitas
{
    public interface ICollector<TEntity> where TEntity : Entity
    {
        IEnumerable<TEntity> collectedEntities { get; }
        void ClearCollectedEntities();
    }
}
