/// <summary>
/// A hidden tank revealed to another one: its ID, whether it is drawn, and frames left.
/// </summary>
public class RendererObject
{
    public int id;
    public bool isRenderer;
    public float tick;
}
