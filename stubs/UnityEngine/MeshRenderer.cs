// Stand-in for Unity's MeshRenderer (UnityEngine); not the engine.
namespace UnityEngine;

public class MeshRenderer : Renderer { }
