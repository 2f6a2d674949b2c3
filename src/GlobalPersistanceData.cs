using System.Collections.Generic;
using UniRx;

/// <summary>
/// Settings, coins, skill levels and the chosen tank, loaded from ES2 on first use and saved when
/// set. Setting Instance to null makes the next use load again.
/// </summary>
public class GlobalPersistanceData
{
    static GlobalPersistanceData instance;
    public static GlobalPersistanceData Instance
    {
        get
        {
            if (instance == null)
                instance = new GlobalPersistanceData();
            return instance;
        }
        set { instance = value; }
    }

    /// <summary>
    /// Tutorial mode: a shell that hits an AI tank kills it.
    /// </summary>
    public static bool isGuidance = false;

    public static ReactiveProperty<int> MyCurrentTankID
    {
        get { return Instance.currentTankID; }
    }

    bool useLeftHanded;
    float sfxVolume;
    ReactiveProperty<int> currentTankID;
    public ReactiveProperty<VFXEnum> VFXType;
    public ReactiveProperty<TankMeshShadowEnum> TankMeshShow;
    public ReactiveProperty<int> MyCoin;
    public Dictionary<SkillTypeEnum, SkillData> SkillDataDict = new Dictionary<SkillTypeEnum, SkillData>();

    GlobalPersistanceData()
    {
        TjTools t = TjTools.Instance;
        useLeftHanded = t.LoadES2<bool>("UseLeftHanded", false);
        sfxVolume = t.LoadES2<float>("SFXVolume", 1f);
        // Enums are saved as their int value.
        VFXType = new ReactiveProperty<VFXEnum>((VFXEnum)t.LoadES2<int>("VFXType", (int)VFXEnum.high));
        TankMeshShow = new ReactiveProperty<TankMeshShadowEnum>((TankMeshShadowEnum)t.LoadES2<int>("TankMeshShow", (int)TankMeshShadowEnum.high));
        MyCoin = new ReactiveProperty<int>(t.LoadES2<int>("MyCoin", 0));
        currentTankID = new ReactiveProperty<int>(t.LoadES2<int>("MyCurrentTankID", 1));
        SkillDataDict.Add(SkillTypeEnum.SpeedUp, new SkillData(SkillTypeEnum.SpeedUp));
        SkillDataDict.Add(SkillTypeEnum.Shield, new SkillData(SkillTypeEnum.Shield));
        SkillDataDict.Add(SkillTypeEnum.Charge, new SkillData(SkillTypeEnum.Charge));
        SkillDataDict.Add(SkillTypeEnum.xuliFire, new SkillData(SkillTypeEnum.xuliFire));
    }

    public bool UseLeftHanded
    {
        get { return useLeftHanded; }
        set { useLeftHanded = value; ES2.Save(value, "UseLeftHanded"); }
    }

    public float SFXVolume
    {
        get { return sfxVolume; }
        set { sfxVolume = value; ES2.Save(value, "SFXVolume"); }
    }

    public static void setVFXType(VFXEnum type)
    {
        Instance.VFXType.Value = type;
        ES2.Save((int)type, "VFXType");
    }

    public static void setTankMeshShow(TankMeshShadowEnum type)
    {
        Instance.TankMeshShow.Value = type;
        ES2.Save((int)type, "TankMeshShow");
    }

    /// <summary>
    /// Takes the coins and saves; false and nothing taken when there are too few.
    /// </summary>
    public static bool CostCoin(int cost)
    {
        if (Instance.MyCoin.Value < cost)
            return false;
        Instance.MyCoin.Value -= cost;
        ES2.Save(Instance.MyCoin.Value, "MyCoin");
        return true;
    }
}
