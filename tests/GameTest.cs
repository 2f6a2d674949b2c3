using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Entitas;
using GameAnalyticsSDK;
using Stores;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh world and a fresh save folder, and can start a battle as the
/// example host does.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        ES2.folder = Path.Combine(Path.GetTempPath(), "tank-tests", Guid.NewGuid().ToString());
        Contexts.sharedInstance = null;
        GlobalPersistanceData.Instance = null;
        GlobalPersistanceData.isGuidance = false;
        GrassObject._instance = null;
        foreach (var field in typeof(GameEvent).GetFields())
            field.SetValue(null, Activator.CreateInstance(field.FieldType));
        GameAnalytics.events.Clear();
        Store.SetPaid(false);
        Store.requests.Clear();
        TokenNotEnoghUICtrl.lastShown = null;
        UnityEngine.Random.InitState(7);
    }

    protected static GameContext game
    {
        get { return Contexts.sharedInstance.game; }
    }

    protected static GameEntity Tank(int id)
    {
        return game.GetEntities().First(e => e.isTank && e.iD.ID == id);
    }

    protected static GameEntity Player
    {
        get { return Tank(MyInfoData.ID); }
    }

    /// <summary>
    /// The host's part: the prefab assets, a camera and the GameController, then the first frame.
    /// </summary>
    protected static GameController StartBattle()
    {
        GameObject tank = Host.CreatePrefab("Prefab/Tank");
        tank.layer = LayerCtrl.instance.TankLayer;
        tank.AddComponent<TankCtrl>();
        tank.AddComponent<CharacterController>().radius = 0.5f;
        Host.CreatePrefab("Prefab/Mine").AddComponent<MineCtrl>();
        new GameObject("Main Camera").AddComponent<Camera>();
        GameController controller = new GameObject("GameController").AddComponent<GameController>();
        Host.Frame();
        return controller;
    }

    /// <summary>
    /// A battle with the AI tanks taken away and the player far from the pickups, patches and air
    /// drops, so a test sets up only what it needs.
    /// </summary>
    protected static GameEntity StartQuietBattle()
    {
        StartBattle();
        foreach (var ai in game.GetEntities().Where(e => e.isAI))
            ai.isDestroy = true;
        Player.ReplacePosition(new Vector3(100, 0, 0));
        Host.Frame();
        return Player;
    }

    /// <summary>
    /// Another tank of the battle, made by the game's own factory.
    /// </summary>
    protected static GameEntity AddTank(int id, Vector3 position)
    {
        GameEntity e = GameController.CreateTank(Contexts.sharedInstance, id, "Tank_" + id, position);
        Host.Frame();
        return e;
    }

    /// <summary>
    /// A shell of from's hits to for hurt, queued as HitColliderBetterSystem queues it.
    /// </summary>
    protected static void QueueHit(GameEntity from, GameEntity to, float hurt)
    {
        GameEntity shell = game.CreateEntity();
        shell.AddID(from.iD.ID);
        shell.AddName(from.name.name);
        shell.AddHurtValue(hurt);
        game.CreateEntity().AddHitCollider(shell, to, hurt);
    }

    /// <summary>
    /// One hit queued, then a frame.
    /// </summary>
    protected static void Hit(GameEntity from, GameEntity to, float hurt)
    {
        QueueHit(from, to, hurt);
        Host.Frame();
    }

    /// <summary>
    /// Gives a tank another skill; SelectSkillSystem makes its input skill entity again on the frame.
    /// </summary>
    protected static InputEntity GiveSkill(GameEntity tank, SkillTypeEnum type)
    {
        tank.ReplaceSkillType(type);
        foreach (InputEntity s in Contexts.sharedInstance.input.GetEntities().Where(s => s.isInputSkill && s.inputID.id == tank.iD.ID))
            s.Destroy();
        Host.Frame();
        return Contexts.sharedInstance.input.GetEntities().First(s => s.isInputSkill && s.inputID.id == tank.iD.ID);
    }

    /// <summary>
    /// A new object under parent.
    /// </summary>
    protected static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>
    /// A panel as a scene holds it: T on an object with a CanvasGroup and an Animation, each public
    /// UI field wired to a child carrying that component (a GameObject field to a child with a
    /// CanvasGroup, a TextView beside its Text), Awake once wired, Start on a frame.
    /// </summary>
    protected static T Panel<T>() where T : MonoBehaviour
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.SetActive(false);
        go.AddComponent<CanvasGroup>();
        go.AddComponent<Animation>();
        T panel = go.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = f.FieldType == typeof(GameObject) ? typeof(CanvasGroup) : f.FieldType;
            if (!type.IsSubclassOf(typeof(Component)))
                continue;
            GameObject child = Child(go, f.Name);
            if (type == typeof(TextView))
                child.AddComponent<Text>();
            Component c = child.AddComponent(type);
            f.SetValue(panel, f.FieldType == typeof(GameObject) ? child : c);
        }
        go.SetActive(true);
        Host.Frame();
        return panel;
    }
}
