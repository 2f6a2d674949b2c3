// Stand-in for Unity's CanvasGroup (UnityEngine); not the engine.
namespace UnityEngine;

public class CanvasGroup : Component
{
    public float alpha { get; set; } = 1;
    public bool interactable { get; set; } = true;
    public bool blocksRaycasts { get; set; } = true;
}
