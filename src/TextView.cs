using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A Text that shows one of its texts by index.
/// </summary>
public class TextView : MonoBehaviour
{
    public string[] texts = new string[0];
    public int CurrentID;

    /// <summary>
    /// Keeps the index and shows that text on the Text beside this component; an index past the
    /// texts shows nothing.
    /// </summary>
    public void SetCurrentID(int id)
    {
        CurrentID = id;
        GetComponent<Text>().text = id < texts.Length ? texts[id] : "";
    }
}
