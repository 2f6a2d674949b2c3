// Stand-in for Unity's Behaviour (UnityEngine); not the engine.
namespace UnityEngine
{
    /// A component that can be switched on and off.
    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }
}
