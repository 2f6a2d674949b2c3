// Stand-in for Unity's Sprite (UnityEngine); not the engine: a blank placeholder with a name.
namespace UnityEngine;

public class Sprite : Object { }
