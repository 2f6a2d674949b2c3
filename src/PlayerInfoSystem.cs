/*
 * Holds the player's profile: name, head sprite path, experience, level, head skin flags and
 * level-reward claim states, persisted through ES2. Init must run before any static setter, since
 * the reactive properties are null until it creates them from saved values or defaults. Total
 * experience drives the rest: Init subscribes UpdateLevel and then UpdateCurrentLevelExp to
 * playerExp, so each change recomputes the level and its starting total, then the experience
 * within the level. Reward states arrive through GameEvent.eventUpdateLevelRewardItemState and are
 * saved at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UniRx;
using Stores;

/// <summary>
/// 玩家信息系统
/// </summary>
public class PlayerInfoSystem : Singleton<PlayerInfoSystem>
{
    /// <summary>
    /// 玩家名字
    /// </summary>
    public static ReactiveProperty<string> MyName { get; private set; }
    /// <summary>
    /// Each setter writes the new value and saves it immediately under a key matching the property
    /// name.
    /// </summary>
    public static void SetMyName(string name)
    {
        MyName.Value = name;
        ES2.Save(MyName.Value, "MyName");
    }

    /// <summary>
    /// 玩家头像
    /// </summary>
    public static ReactiveProperty<string> MyHeadSp { get; private set; }
    public static void SetMyHeadSp(string spPath)
    {
        MyHeadSp.Value = spPath;
        ES2.Save(MyHeadSp.Value, "MyHeadSp");
    }

    /// <summary>
    /// 当前等级已有经验值
    /// </summary>
    public static ReactiveProperty<int> playerCurrentLevelExp { get; private set; }
    public static void SetplayerCurrentLevelExp(int Exp)
    {
        playerCurrentLevelExp.Value = Exp;
        ES2.Save(playerCurrentLevelExp.Value, "playerCurrentLevelExp");
    }

    /// <summary>
    /// 玩家经验值
    /// </summary>
    public static ReactiveProperty<int> playerExp { get; private set; }
    public static void SetplayerExp(int Exp)
    {
        playerExp.Value = Exp;
        ES2.Save(playerExp.Value, "playerExp");
    }
    /// <summary>
    /// Reassigning Value triggers UpdateLevel and UpdateCurrentLevelExp through the Init
    /// subscriptions.
    /// </summary>
    public static void AddplayerExp(int Exp)
    {
        playerExp.Value = playerExp.Value + Exp;
        ES2.Save(playerExp.Value, "playerExp");
    }

    /// <summary>
    /// 玩家等级
    /// </summary>
    public static ReactiveProperty<int> playerLevel { get; private set; }
    public static void SetPlayerLevel(int level)
    {
        playerLevel.Value = level;
        ES2.Save(playerLevel.Value, "playerLevel");
    }

    /// <summary>
    /// Level before the most recent level change, set by UpdateLevel.
    /// </summary>
    public static int lastLevel;
    /// <summary>
    /// 玩家当前等级升到下一等级所需要的经验值
    /// </summary>
    public static int playerCurrentFillExp { get; private set; }
    public readonly int baseExp = 10;
    /// <summary>
    /// Cumulative experience needed to reach the current level, written by UpdateLevel and
    /// subtracted in UpdateCurrentLevelExp.
    /// </summary>
    public static int lastLevelTotalExp;

    public Dictionary<int, bool> headSkinState;

    /// <summary>
    /// 玩家等级礼包选项是否领取
    /// </summary>
    public Dictionary<int, int> itemStateDic { get; private set; }

    PlayerInfoSystem() { }

    public void Init()
    {
        string str = "Tankr_";

        
        // Unity's integer Range excludes the upper bound, so each digit is 0 to 8, giving names
        // like Tankr_305; the generated name is discarded when a saved one exists and saved at
        // once otherwise.
        int randomInt = UnityEngine.Random.Range(0, 9);
        int randomInt1 = UnityEngine.Random.Range(0, 9);
        int randomInt2 = UnityEngine.Random.Range(0, 9);
        str = str + randomInt + randomInt1 + randomInt2;

        if (ES2.Exists("MyName"))
        {
            str = ES2.Load<string>("MyName");
        }
        else
        {
            ES2.Save(str, "MyName");
        }
        MyName = new ReactiveProperty<string>(str);

        MyHeadSp = new ReactiveProperty<string>
            (TjTools.Instance.LoadES2<string>(
                "MyHeadSp", "UI/head/10001"));
        playerLevel = new ReactiveProperty<int>
           (TjTools.Instance.LoadES2<int>(
               "playerLevel", 1));

        

        headSkinState = new Dictionary<int, bool>();

        //获取数据据文档中 当前皮肤解锁状态
        for (int i = 0; i < MyInfoData.getLevelSkinConfigure().Length; i++)
        {
            LevelSkinConfigure data = MyInfoData.getLevelSkinConfigure()[i];
            // Config state "0" maps to false and anything else to true; a duplicate skinID would
            // make Add throw.
            headSkinState.Add(int.Parse(data.skinID),
                data.state == "0" ? false : true);
        }

        //获取当前保留之前保留下来的皮肤解锁状态
        if (ES2.Exists("headSkinState"))
        {
            Dictionary<int, bool> tempDic = ES2.LoadDictionary<int, bool>
                ("headSkinState");
            foreach (KeyValuePair<int, bool> tempPair in tempDic)
            {
                // Saved flags override config only for ids still in the config; saved ids missing
                // from it are dropped.
                if (headSkinState.ContainsKey(tempPair.Key))
                {
                    headSkinState[tempPair.Key] = tempPair.Value;
                }
            }
        }


        GameEvent.eventUpdateLevelRewardItemState.AddListener(UpdateItemState);

        if (ES2.Exists("itemStateDic"))
        {
            itemStateDic = ES2.LoadDictionary<int, int>("itemStateDic");
        }
        else
        {
            itemStateDic = new Dictionary<int, int>();
            // Without saved data, only rewards whose isShow is "0" start as HasGot.
            for(int i = 0; i < MyInfoData.getLevelRewardConfigure().Length; i++)
            {
                if(MyInfoData.getLevelRewardConfigure()[i].isShow=="0")
                {
                    itemStateDic.Add(
                        int.Parse(
                            MyInfoData.getLevelRewardConfigure()
                            [i].levelId
                            ),(int)ItemState.HasGot);
                }
            }
        }

        playerExp = new ReactiveProperty<int>(
            TjTools.Instance.LoadES2<int>("playerExp", 0));

        playerCurrentLevelExp = new ReactiveProperty<int>(
           TjTools.Instance.LoadES2<int>("playerCurrentLevelExp", 0));

        // ReactiveProperty emits its current value on subscribe, so both handlers run here with
        // the loaded total; UpdateLevel must come first because UpdateCurrentLevelExp reads the
        // lastLevelTotalExp it sets.
        playerExp.Subscribe(UpdateLevel);
        playerExp.Subscribe(UpdateCurrentLevelExp);


    }

    /// <summary>
    /// 根据玩家总经验值更新玩家等级
    /// </summary>
    /// <param name="exp"></param>
    void UpdateLevel(int exp)
    {
        int oldLevel = playerLevel.Value;
        int value = 0;
        // Sums exp row by row until the running total exceeds exp. With rows of 10, 20 and 30, exp
        // 25 stops at row 1 with total 30: lastLevelTotalExp becomes 10 and playerCurrentFillExp
        // 20, the level comes from row 0, and UpdateCurrentLevelExp then stores 15. If exp reaches
        // the full sum, nothing is updated.
        for (int i = 0; i < MyInfoData.getLevelExpConfig().Length; i++)
        {
            value = value + int.Parse(MyInfoData.getLevelExpConfig()[i].exp);
            if (exp < value)
            {
                lastLevelTotalExp = value - int.Parse(MyInfoData.getLevelExpConfig()[i].exp);
                Debug.Log("总经验值：" + value + "  等级：" + i);
                playerCurrentFillExp = int.Parse(MyInfoData.getLevelExpConfig()[i].exp);
                SetPlayerLevel(int.Parse(MyInfoData.getLevelExpConfig()[i - 1].level));
                break;
            }
        }
        if (oldLevel != playerLevel.Value)
        {
            lastLevel = oldLevel;

            // Analytics gets one call per level gained, so going from 2 to 5 reports 3, 4 and 5; a
            // drop reports none, but eventUpgrade fires on any change.
            if (lastLevel < playerLevel.Value)
            {
                for (int i = lastLevel + 1; i <= playerLevel.Value; i++)
                {
                    Singleton<GameAnalysticCtrl>.Instance.GA_UpLevel(i);
                }
            }

            GameEvent.eventUpgrade.Invoke(playerLevel.Value);
        }

    }

    /// <summary>
    /// 根据总经验值计算当前等级已有经验值
    /// </summary>
    /// <param name="exp"></param>
    void UpdateCurrentLevelExp(int exp)
    {
        SetplayerCurrentLevelExp(exp - lastLevelTotalExp);
    }

    public void UnLockHeadSkin(int id)
    {
        if (headSkinState.ContainsKey(id))
        {
            // Stores false, the same value a config state "0" yields, and saves the whole
            // dictionary.
            headSkinState[id] = false;
        }
        else
        {
            headSkinState.Add(id, false);
        }
        ES2.Save(headSkinState, "headSkinState");
    }

    /// <summary>
    /// 更新等级奖励选项状态
    /// </summary>
    /// <param name="level"></param>
    /// <param name="state"></param>
    void UpdateItemState(int level, ItemState state)
    {
        if (itemStateDic.ContainsKey(level))
        {
            itemStateDic[level] = (int)state;
        }
        else
        {
            itemStateDic.Add(level, (int)state);
        }
        ES2.Save(itemStateDic, "itemStateDic");
    }

    /// <summary>
    /// Removes the listener Init added, so later reward state events no longer reach itemStateDic.
    /// </summary>
    private void OnDestroy()
    {
        
        GameEvent.eventUpdateLevelRewardItemState.RemoveListener(UpdateItemState);
    }
}
