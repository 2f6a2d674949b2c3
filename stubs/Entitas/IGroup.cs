// Stand-in for Entitas's IGroup (namespace Entitas); not the library.
using System;

namespace Entitas
{
    public interface IGroup<TEntity> where TEntity : Entity
    {
        int count { get; }
        TEntity[] GetEntities();
        TEntity GetSingleEntity();
        event Action<TEntity> OnEntityAdded;
    }
}
