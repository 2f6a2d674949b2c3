/*
 * Holds the local player's tank ID, which the input, camera and lock systems compare tank IDs
 * against, and serves config rows. Table<T> loads and caches each row type's array on first
 * request. The lookups then search that array for the first row whose string key equals the
 * argument's ToString() text, returning null when none matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The local player's tank ID and the config tables, each read once from
/// Resources/Config/(row class name).json.
/// </summary>
public static class MyInfoData
{
    public static int ID = 1;

    /// <summary>
    /// Cache keyed by row type; each value is that type's T[] array, so the cast on return holds.
    /// </summary>
    static Dictionary<Type, object> tables = new Dictionary<Type, object>();

    static T[] Table<T>()
    {
        // The first request for T loads the TextAsset and parses it into ConfigTable<T>, keeping
        // its rows. A missing asset makes .text throw before anything is cached, so the next call
        // tries again.
        if (!tables.ContainsKey(typeof(T)))
            tables[typeof(T)] = JsonUtility.FromJson<ConfigTable<T>>(
                Resources.Load<TextAsset>("Config/" + typeof(T).Name).text).rows;
        return (T[])tables[typeof(T)];
    }

    public static ReLoadConfigure getReLoadConfigure(int id)
    {
        // Keys are compared as strings, so a row id of "03" or " 3" does not match 3.
        return Array.Find(Table<ReLoadConfigure>(), c => c.id == id.ToString());
    }

    public static LockCDConfigure getLockCDConfigure(int id)
    {
        return Array.Find(Table<LockCDConfigure>(), c => c.id == id.ToString());
    }

    public static ShellConfigure getShellConfigure(int id)
    {
        return Array.Find(Table<ShellConfigure>(), c => c.id == id.ToString());
    }

    public static MissileConfigure getMissileConfigure(int id)
    {
        return Array.Find(Table<MissileConfigure>(), c => c.id == id.ToString());
    }

    public static ShootGunConfigure getShootGunConfigure(int id)
    {
        return Array.Find(Table<ShootGunConfigure>(), c => c.id == id.ToString());
    }

    public static RendererTimeConfigure getRendererTimeConfigure(string id)
    {
        return Array.Find(Table<RendererTimeConfigure>(), c => c.id == id);
    }

    public static GameTimeConfigure getGameTimeConfigure(int id)
    {
        return Array.Find(Table<GameTimeConfigure>(), c => c.id == id.ToString());
    }

    public static SpeedUpConfigure getSpeedUpConfigure(int level)
    {
        return Array.Find(Table<SpeedUpConfigure>(), c => c.level == level.ToString());
    }

    public static ChargeConfigure getChargeConfigure(int level)
    {
        return Array.Find(Table<ChargeConfigure>(), c => c.level == level.ToString());
    }

    public static ShieldConfigure getShieldConfigure(int level)
    {
        return Array.Find(Table<ShieldConfigure>(), c => c.level == level.ToString());
    }

    /// <summary>
    /// Keyed by skill and level, e.g. "JiaSu2"; null past the last level.
    /// </summary>
    public static SkillLevelUpCostConfig getSkillLevelUpCostConfig(string key)
    {
        return Array.Find(Table<SkillLevelUpCostConfig>(), c => c.SkillLevel == key);
    }

    public static PropSkillConfigure getPropSkillConfigure(string name)
    {
        return Array.Find(Table<PropSkillConfigure>(), c => c.name == name);
    }

    public static LevelSkinConfigure[] getLevelSkinConfigure()
    {
        // Returns the cached array itself, so changes a caller makes to it or its rows are seen by
        // every later call.
        return Table<LevelSkinConfigure>();
    }

    public static LevelRewardConfigure[] getLevelRewardConfigure()
    {
        return Table<LevelRewardConfigure>();
    }

    public static LevelExpConfig[] getLevelExpConfig()
    {
        return Table<LevelExpConfig>();
    }
}
