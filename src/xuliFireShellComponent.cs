using Entitas;
[Game]
public class xuliFireShellComponent : IComponent
{
    /// <summary>
    /// Charged volley: how many shells flew together and this shell's place among them.
    /// </summary>
    public int count;
    public int nowValue;
}
