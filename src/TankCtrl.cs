using UnityEngine;

/// <summary>
/// On the tank prefab: the ID of the tank it shows.
/// </summary>
public class TankCtrl : MonoBehaviour
{
    public int id;

    public void setId(int id)
    {
        this.id = id;
    }
}
