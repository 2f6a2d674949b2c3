// Stand-in for Unity's KeyCode enum (UnityEngine); not the engine.
namespace UnityEngine;

/// Keyboard keys, numbered as in Unity.
public enum KeyCode
{
    None = 0, Tab = 9, Escape = 27, J = 106, K, L, S = 115, W = 119,
}
