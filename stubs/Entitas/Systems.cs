// Stand-in for Entitas's Systems (namespace Entitas); not the library.
using System.Collections.Generic;

namespace Entitas
{
    /// <summary>
    /// Runs its systems in the order they were added.
    /// </summary>
    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem
    {
        readonly List<ISystem> systems = new List<ISystem>();

        public Systems Add(ISystem system)
        {
            systems.Add(system);
            return this;
        }

        public void Initialize()
        {
            foreach (var system in systems)
                (system as IInitializeSystem)?.Initialize();
        }

        public void Execute()
        {
            foreach (var system in systems)
                (system as IExecuteSystem)?.Execute();
        }

        public void Cleanup()
        {
            foreach (var system in systems)
                (system as ICleanupSystem)?.Cleanup();
        }
    }
}
