// Stand-in for Unity's Camera (UnityEngine); not the engine: nothing is rendered.
namespace UnityEngine;

public class Camera : Behaviour
{
    /// The first enabled Camera on an active scene object, or null.
    public static Camera main => Host.objects.Find(go => go.InScene && go.activeInHierarchy && go.GetComponent<Camera>()?.enabled == true)?.GetComponent<Camera>();
}
