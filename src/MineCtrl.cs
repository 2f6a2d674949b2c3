using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// On the mine prefab: blows the mine up.
/// </summary>
public class MineCtrl : MonoBehaviour
{
    /// <summary>
    /// Every tank of another ID within the mine's radius (on x/z) and not invincible loses the mine's
    /// damage, credited to the mine's owner (HurtByWho); then the mine is marked destroyed.
    /// </summary>
    public void Bomb()
    {
        GameEntity mine = gameObject.GetEntity();
        Vector3 p = mine.position.position;
        foreach (GameEntity tank in Contexts.sharedInstance.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.ID, GameMatcher.Position)).GetEntities())
        {
            Vector3 d = tank.position.position - p;
            if (tank.iD.ID == mine.iD.ID || tank.isInvincible || d.x * d.x + d.z * d.z > mine.mineValue.r * mine.mineValue.r)
                continue;
            List<UpdateHealthObject> list = tank.hasUpdateHealth && tank.updateHealth.updateHealthList != null
                ? tank.updateHealth.updateHealthList : new List<UpdateHealthObject>();
            UpdateHealthObject hurt = new UpdateHealthObject();
            hurt.attackID = mine.iD.ID;
            hurt.updateType = UpdateHealthType.attackByOther;
            hurt.health = -mine.mineValue.hurt;
            list.Add(hurt);
            tank.ReplaceUpdateHealth(list);
            tank.ReplaceHurtByWho(mine.name.name, mine.iD.ID);
        }
        mine.isDestroy = true;
    }
}
