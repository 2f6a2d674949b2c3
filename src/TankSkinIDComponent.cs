/*
 * Game-context component storing a tank skin ID as a string.
 */
using Entitas;
[Game]
public class TankSkinIDComponent : IComponent
{
    public string tankSkinID;
}
