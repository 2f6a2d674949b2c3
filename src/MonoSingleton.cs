using UnityEngine;

/// <summary>
/// The scene's one component of this type; a new GameObject carries it when the scene has none.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance
    {
        get
        {
            T t = Object.FindObjectOfType<T>();
            if (t == null)
                t = new GameObject(typeof(T).Name).AddComponent<T>();
            return t;
        }
    }
}
