/// <summary>
/// Logic frames per second; frame-counted values are seconds times this.
/// </summary>
public class FPSCtrl
{
    public static int FPS = 30;
}
