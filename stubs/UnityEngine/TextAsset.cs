// Stand-in for Unity's TextAsset (UnityEngine); not the engine.
namespace UnityEngine;

public class TextAsset : Object
{
    public TextAsset(string text) => this.text = text;
    public string text { get; }
}
