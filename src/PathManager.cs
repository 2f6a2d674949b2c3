/*
 * Central table of asset path strings for prefabs, UI sprites, audio clips, panels and task icons,
 * so callers name a field instead of repeating a literal. uicoin, uigem, upskill and upskill_1 are
 * passed to Resources.Load by ParticalManger, so they must match the asset's path under a
 * Resources folder without extension. Fields declared static can be reassigned at runtime, while
 * const ones are fixed.
 */
using UnityEngine;

public class PathManager{
    /////////////////Prefab////////////////////
    //新手引导相关的prefab
    public static string easytouch = "P_Novice_guide_Lead_frame_1";
    public static string downLan = "P_Novice_guide_Lead_frame_2";
    public static string arrow = "P_Novice_guide_Red_indicator_box";

    //通用
    //吃血特效
    public static string eatBlood = "Prefab/P_Restore_HP";
    //吃经验特效
    public static string eatExp = "Prefab/P_gain_experience";
    //满血特效
    public static string fullBlood = "Prefab/P_Full_blood_upgrade";

    /// <summary>
    /// Paths here mix a folder prefix with bare names; each string must match the asset location
    /// exactly as its loading call expects, so moving an asset means editing its entry.
    /// </summary>
    public static string stabbed = "Prefab/P_tank_stabbed_loop";

    public static string death = "Tank_Eeplosion";

    public static string upSkill = "Prefab/P_Upgrade_properties";

    public static string invincible = "Prefab/P_invincible";

    public static string magnet = "Magnet";

    /////////////////UI////////////////////////
    public static string uigem = "P_zuanshi";
    /// <summary>
    /// uicoin, uigem, upskill and upskill_1 back type ids 0, 1, 2 and 3 of
    /// ParticalManger.PlayParticalNoPool respectively.
    /// </summary>
    public static string uicoin = "P_jinbi";
    public static string upskill = "p_tank_upgrade";
    public static string upskill_1 = "p_tank_upgrade_1";
    public static string shadow = "shadowImg";

    public static string lablebkYellow = "UI/level/金色";
    public static string lablebkGre = "UI/level/灰色";
    public static string purpleBk = "UI/level/purple";
    public static string blue = "UI/level/blue";

    public static string rewardPanelPre = "RewardPanel";

    public static string gemPath1="UI/shop/钻石1";
    public static string coinPath1 = "UI/shop/金币1";

    public static string gemPath_Midle = "UI/shop/钻石2";
    public static string coinPath_Midle = "UI/shop/金币2";

    public static string gemPath_high = "UI/shop/钻石4";
    public static string coinPath_high = "UI/shop/金币4";

    public static string gemPath = "UI/shop/钻石3勾边";
    public static string coinPath = "UI/shop/金币奖励";

    public static string coinBufferImg = "UI/shop/coinCard";
    public static string expBufferImg = "UI/shop/expCard";
    public static string gemBufferImg = "UI/shop/gemCard";

    /// <summary>
    /// These three are const, unlike the static card paths just above, so they cannot be changed at
    /// runtime.
    /// </summary>
    public const string coinBuffer5Img = "UI/shop/coinCard5";
    public const string expBuffer5Img = "UI/shop/expCard5";
    public const string gemBuffer5Img = "UI/shop/gemCard5";

    public const string giftImg = "gameover/gift";
    public const string addMenueImg= "UI/add";
    public const string subMenueImg = "UI/sub";
    
    public const string oneCrown = "huangguan_jin";
    public const string twoCrown = "huangguan_yin";
    public const string threeCrown = "huangguan_tong";

    /////////////////Audio////////////////////////
    public static string ButtonClickbackAudio = "Audio/ButtonClickback";
    /// <summary>
    /// Audio entries are mixed: some include an Audio/ folder and some are bare names, so the two
    /// forms are not interchangeable for one asset.
    /// </summary>
    public static string eatexpAudio = "eatexp";
    public static string getgemsAudio = "getgems";
    public static string gethealthAudio = "gethealth";
    public static string skinbuttonAudio = "Audio/skinbutton";
    public static string levelupAudio = "Audio/levelup";
    public static string timmingAudio = "second";
    public static string goAudio = "go";

    /// <summary>
    /// Has no initial value, so it stays null until some code assigns it.
    /// </summary>
    public static string comment;

    public const string TankUpgradePagePrePath = "坦克升级系统";
    public const string offlineRewardPrePath = "离线奖励界面";
    public const string OfflineScenesPagePath = "挂机场景界面";
    public const string taskTipPagePath = "taskTipPanel";
    public const string skillIconImg = "UI/skill";

    /// <summary>
    /// Task icon paths; each string must match its sprite's name exactly, including the non-ASCII
    /// characters.
    /// </summary>
    public const string killTank = "UI/task/击杀坦克总数";
    public const string gameUPgrade = "UI/task/在游戏中升到xx级";
    public const string killModle = "UI/task/使用不同的皮肤游戏";
    public const string playTimes = "UI/task/游戏局数";
    public const string upgradeTimes = "UI/task/升级xx次";
    public const string attackTimes = "UI/task/一共发射炮弹";
    public const string watchVedioTimes = "UI/task/看x次视频";
    public const string demoPlayTimes = "UI/task/进行x次试玩";
    public const string choiceToggleImg = "UI/shopping/当前选项";
    public const string unChoiceToggleImg= "UI/shopping/未选项";
    public const string activeRewardBtImg = "UI/task/达成按钮";
    public const string unActiveRewardBtImg = "UI/task/未达成按钮";

    public const string box1 = "UI/top/宝箱1";
    public const string box2 = "UI/top/宝箱2";
    public const string box3 = "UI/top/宝箱3";
    
    public const string expImg = "gameover/EXPImg";
}
