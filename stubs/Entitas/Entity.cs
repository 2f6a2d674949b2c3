// Stand-in for Entitas's Entity (namespace Entitas); not the library.
using System;

namespace Entitas
{
    /// <summary>
    /// Holds components by index and tells its context of each change.
    /// </summary>
    public class Entity
    {
        IComponent[] components;
        Action<Entity, int, bool> changed;
        Action<Entity> destroyed;

        public bool isEnabled { get; private set; }

        public void Initialize(int totalComponents, Action<Entity, int, bool> onChanged, Action<Entity> onDestroyed)
        {
            components = new IComponent[totalComponents];
            changed = onChanged;
            destroyed = onDestroyed;
            isEnabled = true;
        }

        public bool HasComponent(int index)
        {
            return components[index] != null;
        }

        public IComponent GetComponent(int index)
        {
            return components[index];
        }

        public void AddComponent(int index, IComponent component)
        {
            if (HasComponent(index))
                throw new InvalidOperationException(GetType().Name + " already has " + component.GetType().Name);
            components[index] = component;
            changed(this, index, false);
        }

        /// <summary>
        /// Adds when absent; otherwise swaps the component and raises a change, so collectors on
        /// "added" collect the entity again.
        /// </summary>
        public void ReplaceComponent(int index, IComponent component)
        {
            bool had = HasComponent(index);
            components[index] = component;
            changed(this, index, had);
        }

        public void RemoveComponent(int index)
        {
            if (!HasComponent(index))
                throw new InvalidOperationException(GetType().Name + " has no component " + index);
            components[index] = null;
            changed(this, index, false);
        }

        /// <summary>
        /// Removes every component, so the entity leaves all groups, then leaves its context.
        /// </summary>
        public void Destroy()
        {
            for (int i = 0; i < components.Length; i++)
            {
                if (components[i] != null)
                    RemoveComponent(i);
            }
            isEnabled = false;
            destroyed(this);
        }
    }
}
