/// <summary>
/// Physics layers of tanks, wood and scenery, and the masks that select them.
/// </summary>
public class LayerCtrl
{
    public static LayerCtrl instance = new LayerCtrl();
    public int TankLayer = 8;
    public int WoodLayer = 9;
    public int SceneLayer = 10;
    public int TankMask = (1 << 8) | (1 << 9);
    public int SceneMask = 1 << 10;
}
