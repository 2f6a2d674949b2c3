using Entitas;
[Game]
public class UpdateHealthComponent : IComponent
{
    /// <summary>
    /// Health changes waiting to be applied to the tank.
    /// </summary>
    public System.Collections.Generic.List<UpdateHealthObject> updateHealthList;
}
