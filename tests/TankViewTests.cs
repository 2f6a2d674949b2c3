/*
 * Checks that adding a tank yields a game object at its position, carrying its id and linked back
 * to the entity, and that a prefab path that does not load leaves no view or fire time and only
 * logs that path.
 */
using UnityEngine;
using Xunit;

public class TankViewTests : GameTest
{
    [Fact]
    public void TankViewIsMadeAndLinkedAndAMissingPrefabOnlyLogs()
    {
        StartQuietBattle();
        GameEntity t = AddTank(7, new Vector3(3, 0, 4));
        GameObject go = t.gameObject.gameObject;
        Assert.Equal(new Vector3(3, 0, 4), go.transform.position);
        Assert.Equal(7, go.GetComponent<TankCtrl>().id);
        Assert.True(t.hasFireTime);
        Assert.Same(t, go.GetEntity());
        GameEntity bad = GameController.CreateTank(Contexts.sharedInstance, 8, "bad", new Vector3(-3, 0, 4));
        bad.ReplacePrefab("Prefab/None");
        Host.Frame();
        Assert.False(bad.hasGameObject || bad.hasFireTime);
        Assert.Contains(Debug.messages, m => m.Contains("Prefab/None"));
    }
}
