/*
 * The counters for shells, hits, damage and deaths per ID are fed by group OnEntityAdded handlers
 * that are attached after the first frame, so they see only entities added from then on. Each Hold
 * sets one key, advances frames and prints a snapshot through the saved writer. After the script,
 * frames run until GameOver is set or until 6000 frames have passed.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>
    /// This is the console writer saved before stdout is silenced, and Print writes only here.
    /// </summary>
    static TextWriter output;
    static int shells;
    static int hits;
    static float damage;
    /// <summary>
    /// Maps a tank ID to its death count; an ID that is not in the map has died zero times.
    /// </summary>
    static Dictionary<int, int> deaths = new Dictionary<int, int>();

    public static void Main()
    {
        // The game logs a line on every lock change; the example prints its own summary instead.
        output = Console.Out;
        // This must come after output is saved, or the summary would also go to the null writer.
        Console.SetOut(TextWriter.Null);
        GameObject tank = Host.CreatePrefab("Prefab/Tank");
        tank.layer = LayerCtrl.instance.TankLayer;
        tank.AddComponent<TankCtrl>();
        tank.AddComponent<CharacterController>().radius = 0.5f;
        Host.CreatePrefab("Prefab/Mine").AddComponent<MineCtrl>();
        new GameObject("Main Camera").AddComponent<Camera>();
        new GameObject("GameController").AddComponent<GameController>();
        // One frame runs before the groups are subscribed, so entities added during that frame are
        // not counted.
        Host.Frame();

        GameContext game = Contexts.sharedInstance.game;
        game.GetGroup(GameMatcher.Shell).OnEntityAdded += e => shells++;
        // Each HitCollider entity that is added counts as one hit and adds its hurtValue to
        // damage.
        game.GetGroup(GameMatcher.HitCollider).OnEntityAdded += e => { hits++; damage += e.hitCollider.hurtValue; };
        // NoHealthSystem gives a tank new spawn invincibility each time it dies.
        game.GetGroup(GameMatcher.AllOf(GameMatcher.Tank, GameMatcher.InvincibleTime)).OnEntityAdded += e => deaths[e.iD.ID] = Deaths(e) + 1;
        Print("The battle starts");

        Hold(KeyCode.W, 30, "W held for 1 s: the player drives forward");
        Input.SetAxis("Horizontal", 1);
        Hold(KeyCode.None, 15, "The stick held right for 0.5 s: the player turns and drives right");
        // The axis is reset to 0 so that only the previous Hold turns the tank.
        Input.SetAxis("Horizontal", 0);
        Hold(KeyCode.J, 75, "J held for 2.5 s: the player fires until the bag is empty");
        Hold(KeyCode.None, 45, "1.5 s later: the bag is reloaded");
        SkillTypeEnum skill = game.GetEntities().First(e => e.isTank && e.iD.ID == MyInfoData.ID).skillType.skillType;
        // The charged skill needs the key held: 31 frames is just over one second at the 30 frames
        // per second these labels assume. Other skills need only a press and a release.
        if (skill == SkillTypeEnum.xuliFire)
            Hold(KeyCode.K, 31, "K held for 1 s and released: the player's skill " + skill + ", a charged volley");
        else
            Hold(KeyCode.K, 2, "K pressed and released: the player's skill " + skill);
        Hold(KeyCode.None, 1, "The next frame");
        Hold(KeyCode.L, 2, "L pressed: a mine is put down if the player has picked one up");
        int frames = 0;
        // frames++ < 6000 caps the run at 6000 frames even if the game never ends.
        while (!game.isGameOver && frames++ < 6000)
            Host.Frame();
        // The seconds come from the total frame count, which includes the setup frame.
        Print("The battle ends after " + Time.frameCount / FPSCtrl.FPS + " s; profile exp " + PlayerInfoSystem.playerExp.Value);
    }

    /// <summary>
    /// KeyCode.None is passed where only time should pass.
    /// </summary>
    static void Hold(KeyCode key, int frames, string what)
    {
        Input.SetKey(key, true);
        Host.Run(frames);
        // The key is released before Print, so the next Hold starts with every key up.
        Input.SetKey(key, false);
        Print(what);
    }

    static int Deaths(GameEntity t)
    {
        int n;
        // TryGetValue leaves n at 0 for an ID with no death, so the first death that Main records
        // is 0 + 1 = 1.
        deaths.TryGetValue(t.iD.ID, out n);
        return n;
    }

    static void Print(string title)
    {
        output.WriteLine("== " + title + " (frame " + Time.frameCount + "): shells fired " + shells + ", hits " + hits + ", damage " + damage);
        // Tanks are sorted by ID so every snapshot lists them in the same order.
        foreach (GameEntity t in Contexts.sharedInstance.game.GetEntities().Where(e => e.isTank).OrderBy(e => e.iD.ID))
        {
            // The ammo column gets "(reloading)" when canFire is false, and the speed shown is
            // extraSpeed plus levelSpeed.
            output.WriteLine(string.Format("  {0,-10} {1} {2,-8} pos {3} health {4}/{5} ammo {6}/{7}{8} level {9} exp {10} score {11} deaths {12} speed +{13}",
                t.name.name, t.shellType.shelltype, t.skillType.skillType, t.position.position, t.currentHealth.currentHealth,
                t.health.Health, t.currentBagCount.value, t.bagCount.bagCount, t.tankCanFire.canFire ? "" : " (reloading)",
                t.level.level, t.exp.Exp, t.score.score, Deaths(t), t.extraSpeed.extraSpeed + t.extraSpeed.levelSpeed));
        }
    }
}
