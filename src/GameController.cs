using Entitas;
using UnityEngine;
using System.Globalization;

/// <summary>
/// The battle's start: builds the systems, creates the local player's tank and runs the systems
/// once a frame until the battle is over.
/// </summary>
public class GameController : MonoBehaviour
{
    Feature systems;

    void Awake()
    {
        PlayerInfoSystem.Instance.Init();
        PlayerBufferCtrl.Instance.Init();
    }

    void Start()
    {
        Contexts contexts = Contexts.sharedInstance;
        systems = new Feature("Systems");
        systems.Add(new LogicSystem(contexts));
        systems.Add(new RenderPositionSystem(contexts));
        systems.Add(new RenderRotationSystem(contexts));
        systems.Add(new RenderScaleSystem(contexts));
        // Created after the systems, so CreateTankViewSystem's collector sees the new tank.
        CreateTank(contexts, MyInfoData.ID, PlayerInfoSystem.MyName.Value, Vector3.zero);
        systems.Initialize();
    }

    void Update()
    {
        // The battle stops once GameOverSystem has ended it.
        if (Contexts.sharedInstance.game.isGameOver)
        {
            return;
        }
        systems.Execute();
        systems.Cleanup();
    }

    void OnDestroy()
    {
        PlayerBufferCtrl.Instance.OnDestroy();
    }

    /// <summary>
    /// The one tank factory: a tank with every component the systems read, at its starting values;
    /// no choice of shell or skill is saved, so each tank draws its shell type and skill.
    /// </summary>
    public static GameEntity CreateTank(Contexts ctx, int id, string name, Vector3 position)
    {
        GameEntity e = ctx.game.CreateEntity();
        e.isTank = true;
        e.AddID(id);
        e.AddName(name);
        e.AddPrefab("Prefab/Tank");
        e.AddPosition(position);
        e.AddRotation(Quaternion.identity);
        e.AddScale(Vector3.one);
        e.AddVelocity(Vector3.zero);
        e.AddHealth(100f);
        e.AddCurrentHealth(100f);
        e.AddAttack(20f);
        e.AddCrit(e.attack.attack);
        e.AddMoveSpeed(5f);
        e.AddExtraSpeed(0f, 0f, 0f);
        e.AddBagCount(5);
        e.AddCurrentBagCount(5);
        e.AddTankCanFire(true);
        e.AddBagCountCD(float.Parse(MyInfoData.getReLoadConfigure(1).time, CultureInfo.InvariantCulture));
        e.AddAttackSpeed(0.5f);
        e.AddMoreAttackSpeed(0.5f, 0f);
        e.AddShellType((ShellTypeEnum)Random.Range((int)ShellTypeEnum.DaoDan, (int)ShellTypeEnum.SanDan + 1));
        e.AddShellSpeed(30f);
        e.AddShellMaxDist(15f);
        e.AddShootRange(10f);
        e.AddAttackRange(1.5f);
        e.AddDaoDan_AttackRangeComponet(3f);
        e.AddDaoDanAttack(10f);
        e.AddDaoDanCrit(e.daoDanAttack.value);
        e.AddTankLockDist(10f);
        e.AddTankLockArea(12f);
        e.AddTankLockTimer(0f);
        e.AddLevel(1);
        e.AddExp(0);
        e.AddScore(0);
        e.AddOutputCount(0f);
        e.AddInGrass(0);
        e.AddRender(true);
        e.AddSkillType((SkillTypeEnum)Random.Range((int)SkillTypeEnum.SpeedUp, (int)SkillTypeEnum.xuliFire + 1));
        e.AddSkillPutDown(SkillPutDownType.None);
        e.AddTankDontMove(false);
        e.AddPropCtrlTime(FPSCtrl.FPS);
        e.isInvincible = true;
        e.AddInvincibleTime(3 * FPSCtrl.FPS);
        return e;
    }
}
