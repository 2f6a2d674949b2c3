/*
 * Assembles the game logic as one Entitas Feature, whose children run their initialize and execute
 * steps in the order of the Add calls below. That order matters: a reactive system acts on changes
 * collected since its previous run. A system listed after another therefore sees that system's
 * changes in the same frame, while one listed before sees them on the next frame. Input systems
 * are added ahead of the fire, skill and shell systems, and the Clean systems come near the end.
 */
using Entitas;

public class LogicSystem : Feature
{
    /// <summary>
    /// The string is only the Feature's name; every child system receives the same Contexts.
    /// </summary>
    public LogicSystem(Contexts ctx)
        : base("tankContext")
    {
        //角色
        Add(new InvincibleTimeCoolDownSystem(ctx));
        Add(new UpSkillSystem(ctx));
        //角色升级系统
        Add(new UpLevelSystem(ctx));
        //战斗时成长系统
        Add(new AddSpeedSystem(ctx));

        //地图，草、蓝刺草
        Add(new CreateMapEntitySystem(ctx));
        Add(new CreateMapViewSystem(ctx));
        //生成可以加血的组件
        Add(new CreateBloodEntitySystem(ctx));
        Add(new CreateBloodViewSystem(ctx));
        //生成可以加经验的组件
        Add(new CreateExpEntitySystem(ctx));
        Add(new CreateExpViewSystem(ctx));
        //生成可以加升级经验的组件
        Add(new CreateMExpEntitySystem(ctx));
        Add(new CreateMExpViewSystem(ctx));
        Add(new CreateMagnetEntitySystem(ctx));
        Add(new CreateMagnetViewSystem(ctx));
        Add(new CreateMagnetGoViewSystem(ctx));
        Add(new MagnetPropCDSystem(ctx));

        //复活系统
        Add(new ReviveSystem(ctx));
        Add(new ReviveCoolDownSystem(ctx));

        Add(new EatPropSystem(ctx));//吃道具

        // Tank GameObjects are created here, ahead of the movement and input systems below. Tanks
        // made by systems earlier in this list therefore already have their views when those
        // systems run.
        Add(new CreateTankViewSystem(ctx));//生成坦克

        Add(new VelocitySystem(ctx));//速度系统

        Add(new ShellDistitySystem(ctx));//子弹距离系统

        //输入处理事件的系统
        Add(new InputSystem(ctx));
        Add(new PropInputSystem(ctx));
        Add(new JoystickInputSystem(ctx));
        Add(new JoystickMoveSystem(ctx));
        Add(new FireSystem(ctx));//开火
        Add(new CreatFireEffectEntitySystem(ctx));//开火效果

        // SkillInputSystem adds or removes Charging, ExtraSpeed and DamDown on tanks.
        // ChargingSystem and ChargingDistSystem come after it, so a charge started this frame is
        // present when they run.
        Add(new SkillInputSystem(ctx));

        Add(new ForceShootInputSystem(ctx));
        Add(new AixuliFireSystem(ctx));

        Add(new ChargingSystem(ctx));//充能
        Add(new ChargingDistSystem(ctx));//充能

        Add(new CreateShellSystem(ctx));//生成子弹
        Add(new CreatHitEntitySystem(ctx));//子弹碰撞

        // BagCountSystem closes firing on an emptied bag. BagCountUpdateSystem, listed right
        // after, takes the first reload step in that same frame.
        Add(new BagCountSystem(ctx));//子弹
        Add(new BagCountUpdateSystem(ctx));//恢复子弹

        // On a target switch, LockTargetSystem zeroes TankLockTimer. ChangeLockSystem, listed
        // next, collects that LockTarget replacement and sets the timer back to lockCD within the
        // same frame.
        Add(new LockTargetSystem(ctx));
        Add(new ChangeLockSystem(ctx));

//锁定系统
        //机器自动锁定
        Add(new TankLockCastSystem(ctx));
        //手动锁定
        Add(new ManualLockCastSystem(ctx));
        Add(new ManualLockSystem(ctx));
        Add(new ManualLockInitSystem(ctx));
        Add(new ManualLockNullSystem(ctx));

        //技能系统，获得系统列表，CD计算
        Add(new SelectSkillSystem(ctx));
        Add(new SkillCDViewSystem(ctx));

        Add(new SpikeweedSystem(ctx));//蓝刺草
        Add(new GrassSystem(ctx));//草

        #region  AI
        Add(new CreateCharacterViewSystem(ctx));//AI动画

        Add(new MoreAttackSkillSystem(ctx));
        Add(new AttackSpeedSystem(ctx));

        //Ai
        Add(new AIUpdateSystem(ctx));
        //ai角色的初始化
        Add(new AISystem(ctx));

        Add(new AICharacterMoveSystem(ctx));//AI React(TargetPos/ISCanReact/IsObstacle)

        Add(new AIUpLevelSystem(ctx));//ai升级系、按时间添加经验
        #endregion 

        //特效时间系统
        Add(new RendererTimeSystem(ctx));
        //特效时间计算
        Add(new RendererTimeCoolDownSystem(ctx));

        Add(new MyViewRendererSystem(ctx));//view特效渲染

        Add(new ElasticSystem(ctx));//弹跳

        Add(new ThroughSystem(ctx));//穿透

        Add(new HitColliderBetterSystem(ctx));//碰撞点

        Add(new UpdateHealthSystem(ctx));//伤害

        //游戏结束系统
        Add(new GameOverSystem(ctx));

        //爆炸伤害系统
        Add(new CreatShellEntitySystem(ctx));
        Add(new CreatShellExplosionEntitySystem(ctx));
        Add(new CreatShellExplosionPrefabSystem(ctx));
        //生命系统
        Add(new HealthSystem(ctx));
        //爆炸效果
        Add(new CreatBrokenEffectEntitySystem(ctx));
        //摄像机跟随
        Add(new MoveCameraSystem(ctx));
        Add(new MoveYCameraSystem(ctx));

        #region 生成随机技能加血模块

        //生成加血预置体
        Add(new CreateHealthPropModleSystem(ctx));
        //给加血预置体加动画
        Add(new CreateHealthPropModleViewSystem(ctx));
        #endregion

        #region 草道具

        //创建草道具游戏实体
        Add(new CreateGrassPropModleEntitySkillSystem(ctx));
        //给草添加动画
        Add(new CreateGrassPropModleViewSkillSystem(ctx));

        #endregion

        #region 地雷道具

        //创建地雷道具游戏实体
        Add(new CreateMinePropModleEntitySkillSystem(ctx));
        //给地雷添加动画
        Add(new CreateMinePropModleViewSkillSystem(ctx));

        #endregion

        #region 多连子弹道具

        //创建多连子弹道具游戏实体
        Add(new CreateMoreAttackPropModleEntitySkillSystem(ctx));
        //给多连子弹道具添加动画
        Add(new CreateMoreAttackPropModleViewSkillSystem(ctx));

        #endregion

        #region 减速带草

        //创建减速带草道具游戏实体
        Add(new CreateBramblesPropModleEntitySkillSystem(ctx));
        //给减速带草添加动画
        Add(new CreateBramblesPropModleViewSkillSystem(ctx));

        #endregion

        #region 副本系统

        Add(new CreateGrassPViewSystem(ctx));
        Add(new CreateMineViewSystem(ctx));
        #endregion

        #region 技能道具功能实现

        Add(new GrassPropSkillSystem(ctx));//草
        Add(new HealthPropSkillSystem(ctx));//加血
        Add(new BramblesPropSkillSystem(ctx));//减速带

        // Both health-update systems come after SkillInputSystem, so a DamDown added or removed
        // this frame is already in place when they run.
        Add(new UpdateCurrentHealthSystem(ctx));//伤害

        Add(new PropSkillSystem(ctx));//积分奖励

        #endregion

        #region 战地系统
        Add(new BattleSystem(ctx));
        Add(new CreateBattleAirDropPropViewSystem(ctx));
        #endregion

        #region 地雷功能实现

        Add(new MineSkillSystem(ctx));

        #endregion

        Add(new NoHealthSystem(ctx));//没血

        Add(new CleanGameObjectSystem(ctx));//清除视图
        Add(new CleanGameEntitySystem(ctx));//清除游戏实体
        Add(new CleanInputEntitySystem(ctx));//清除输入实体

        Add(new DoubleKillSystem(ctx));//击杀双倍积分
        Add(new DoubleKillViewSysytem(ctx));//击杀双倍积分视图

        Add(new AutoAddAIExpSystem(ctx));//构建时间增加AI经验
    }

    /// <summary>
    /// 时间戳
    /// </summary>
    /// <returns></returns>
    private static long GetSecondsByCurrentTime()
    {
        System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        // Whole seconds since the Unix epoch in UTC. The int cast drops the fraction, so 12.9
        // elapsed seconds gives 12, and the result is then widened to long.
        int timeStamp = (int) (System.DateTime.UtcNow - startTime).TotalSeconds;
        return timeStamp;
    }
}
