using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the host's part of a Unity scene: gives the engine stand-in the prefab assets, puts a camera
/// and the GameController in the scene, holds keys for some frames, runs the frames and prints what
/// happened.
/// </summary>
public class Program
{
    static TextWriter output;
    static int shells;
    static int hits;
    static float damage;

    public static void Main()
    {
        // The game logs a line on every lock change; the example prints its own summary instead.
        output = Console.Out;
        Console.SetOut(TextWriter.Null);
        GameObject tank = Host.CreatePrefab("Prefab/Tank");
        tank.layer = LayerCtrl.instance.TankLayer;
        tank.AddComponent<TankCtrl>();
        tank.AddComponent<CharacterController>().radius = 0.5f;
        Host.CreatePrefab("Prefab/Mine").AddComponent<MineCtrl>();
        new GameObject("Main Camera").AddComponent<Camera>();
        new GameObject("GameController").AddComponent<GameController>();
        Host.Frame();

        GameContext game = Contexts.sharedInstance.game;
        game.GetGroup(GameMatcher.Shell).OnEntityAdded += e => shells++;
        game.GetGroup(GameMatcher.HitCollider).OnEntityAdded += e => { hits++; damage += e.hitCollider.hurtValue; };
        Print("The battle starts");

        Hold(KeyCode.W, 30, "W held for 1 s: the player drives forward");
        Input.SetAxis("Horizontal", 1);
        Hold(KeyCode.None, 15, "The stick held right for 0.5 s: the player turns and drives right");
        Input.SetAxis("Horizontal", 0);
        Hold(KeyCode.J, 75, "J held for 2.5 s: the player fires until the bag is empty");
        Hold(KeyCode.None, 45, "1.5 s later: the bag is reloaded");
        Hold(KeyCode.K, 2, "K pressed and released: the speed-up skill");
        Hold(KeyCode.None, 1, "The next frame");
        Hold(KeyCode.L, 2, "L pressed: a mine is put down if the player has picked one up");
        int frames = 0;
        while (!game.isGameOver && frames++ < 6000)
            Host.Frame();
        Print("The battle ends after " + Time.frameCount / 30 + " s; profile exp " + PlayerInfoSystem.playerExp.Value);
    }

    static void Hold(KeyCode key, int frames, string what)
    {
        Input.SetKey(key, true);
        Host.Run(frames);
        Input.SetKey(key, false);
        Print(what);
    }

    static void Print(string title)
    {
        output.WriteLine("== " + title + " (frame " + Time.frameCount + "): shells fired " + shells + ", hits " + hits + ", damage " + damage);
        foreach (GameEntity t in Contexts.sharedInstance.game.GetEntities().Where(e => e.isTank).OrderBy(e => e.iD.ID))
        {
            output.WriteLine(string.Format("  {0,-10} pos {1} health {2}/{3} ammo {4}/{5}{6} level {7} exp {8} score {9} speed +{10}",
                t.name.name, t.position.position, t.currentHealth.currentHealth, t.health.Health,
                t.currentBagCount.value, t.bagCount.bagCount, t.tankCanFire.canFire ? "" : " (reloading)",
                t.level.level, t.exp.Exp, t.score.score, t.extraSpeed.extraSpeed + t.extraSpeed.levelSpeed));
        }
    }
}
