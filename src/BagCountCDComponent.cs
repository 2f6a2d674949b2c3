/*
 * Holds a tank's remaining reload wait, in seconds, counted down each frame.
 */
using Entitas;
[Game]
public class BagCountCDComponent : IComponent
{
    public float cd;
}
